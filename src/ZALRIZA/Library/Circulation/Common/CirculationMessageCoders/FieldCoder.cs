using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;

using ZALRIZA.Library.Circulation.Common.Types.Flagfields;

namespace ZALRIZA.Library.Circulation.Common.CirculationMessageCoders
{
    /// <summary>
    /// Turns one field value into its wire text and back: bool as Y or N, numbers in the invariant
    /// culture, a date as yyyyMMdd, four characters of time zone and HHmmss (all spaces for no
    /// date), an enumeration as its member's code, and a flag field as its flags.
    /// </summary>
    public static class FieldCoder
    {
        private const int DateLength = 18;

        public static string Encode(object value)
        {
            if (value is bool)
            {
                return (bool)value ? "Y" : "N";
            }
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                return date == default(DateTime)
                    ? new string(' ', DateLength)
                    : date.ToString("yyyyMMdd    HHmmss", CultureInfo.InvariantCulture);
            }
            if (value is Enum)
            {
                FieldInfo member = value.GetType().GetField(value.ToString());
                EnumMemberAttribute code = member == null ? null : member.GetCustomAttribute<EnumMemberAttribute>();
                return code == null ? value.ToString() : code.Value;
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The text of a fixed field, exactly width characters: a number zero-padded on the left,
        /// anything else padded with spaces on the right.
        /// </summary>
        public static string Encode(object value, int width)
        {
            string text = value is int ? ((int)value).ToString("D" + width, CultureInfo.InvariantCulture) : Encode(value);
            return text.PadRight(width).Substring(0, width);
        }

        /// <summary>
        /// The value of the given type that the text stands for; text that does not fit the type
        /// (a word where a number belongs, an unknown code) gives the type's default value.
        /// </summary>
        public static object Decode(string text, Type type)
        {
            if (type == typeof(string))
            {
                return text;
            }
            if (type == typeof(bool))
            {
                return text == "Y";
            }
            if (type == typeof(int))
            {
                int number;
                return Int32.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
            }
            if (type == typeof(decimal))
            {
                decimal amount;
                return Decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) ? amount : 0m;
            }
            if (type == typeof(DateTime))
            {
                DateTime date;
                return text.Length >= DateLength
                    && DateTime.TryParseExact(text.Substring(0, 8) + text.Substring(12, 6), "yyyyMMddHHmmss",
                        CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : default(DateTime);
            }
            if (type.IsEnum)
            {
                foreach (object member in Enum.GetValues(type))
                {
                    if (Encode(member) == text)
                    {
                        return member;
                    }
                }
                return Activator.CreateInstance(type);
            }
            FlagField flags = (FlagField)Activator.CreateInstance(type);
            flags.Parse(text);
            return flags;
        }
    }
}
