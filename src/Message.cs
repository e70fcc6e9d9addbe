using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Exceptions;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    /// <summary>
    /// The base of every message: the command code, the fixed part laid out by the positioned
    /// fields, the tagged fields in order of tag, the error detection and the terminator.
    /// </summary>
    public abstract class Message
    {
        private static char delimitor = '|';

        private static string terminator = "\r";

        /// <summary>
        /// The closing error detection: AY and the sequence digit, if any, then AZ and the checksum.
        /// </summary>
        private static readonly Regex ErrorDetection = new Regex("^(?:AY([0-9]))?AZ([0-9A-Fa-f]{4})$");

        /// <summary>
        /// The class of each command code, from the members of Messages in their order, so the
        /// first member settles a code that two classes share.
        /// </summary>
        private static readonly Dictionary<string, Type> Commands = MapCommands();

        public static void SetDelimitor(char value)
        {
            delimitor = value;
        }

        public static void SetTerminator(string value)
        {
            terminator = value;
        }

        public string Encode(char? sequence)
        {
            StringBuilder text = new StringBuilder(this.GetType().GetCustomAttribute<CommandAttribute>().Code);
            foreach (FieldInfo field in PositionedFields(this.GetType()))
            {
                PositionedFieldAttribute position = field.GetCustomAttribute<PositionedFieldAttribute>();
                text.Append(FieldCoder.Encode(field.GetValue(this), position.End - position.Start + 1));
            }
            foreach (FieldInfo field in TaggedFields(this.GetType()).OrderBy(f => FieldTags.ByName[f.Name], StringComparer.Ordinal))
            {
                string tag = FieldTags.ByName[field.Name];
                object value = field.GetValue(this);
                if (value is Array)
                {
                    // A repeatable field sends one tag for each element.
                    foreach (object element in (Array)value)
                    {
                        text.Append(tag).Append(FieldCoder.Encode(element)).Append(delimitor);
                    }
                }
                else if (IsRequired(field, tag) || !IsEmpty(value))
                {
                    text.Append(tag).Append(FieldCoder.Encode(value)).Append(delimitor);
                }
            }
            return this.AddChecksum(text.ToString(), sequence) + terminator;
        }

        /// <summary>
        /// Given a sequence digit, appends AY, the digit, AZ and the checksum of all before it;
        /// given none, the text goes out as it is.
        /// </summary>
        protected virtual string AddChecksum(string command, char? sequence)
        {
            if (sequence == null)
            {
                return command;
            }
            string text = command + "AY" + sequence.Value + "AZ";
            return text + CalculateChecksum(text);
        }

        /// <summary>
        /// The 16-bit two's complement of the sum of the characters, as four upper-case hex digits.
        /// </summary>
        public static string CalculateChecksum(string text)
        {
            int sum = 0;
            foreach (char c in text)
            {
                sum += c;
            }
            return (-sum & 0xFFFF).ToString("X4");
        }

        /// <summary>
        /// Reads a message text. When strict, a wrong checksum, or a sequence digit other than the
        /// one given, throws MessageNotUnderstood; so do an unknown command and a text shorter than
        /// its fixed part.
        /// </summary>
        public static Message Decode(string text, char? sequence, bool strict)
        {
            text = text.TrimEnd((terminator + "\r\n").ToCharArray());
            Type type;
            if (text.Length < 2 || !Commands.TryGetValue(text.Substring(0, 2), out type))
            {
                throw new MessageNotUnderstood();
            }
            Message message = (Message)Activator.CreateInstance(type);

            int fixedLength = 2;
            foreach (FieldInfo field in PositionedFields(type))
            {
                PositionedFieldAttribute position = field.GetCustomAttribute<PositionedFieldAttribute>();
                if (text.Length <= position.End)
                {
                    throw new MessageNotUnderstood();
                }
                field.SetValue(message, FieldCoder.Decode(text.Substring(position.Start, position.End - position.Start + 1), field.FieldType));
                fixedLength = Math.Max(fixedLength, position.End + 1);
            }

            List<string> pieces = text.Substring(fixedLength).Split(new[] { delimitor }, StringSplitOptions.RemoveEmptyEntries).ToList();
            Match check = pieces.Count > 0 ? ErrorDetection.Match(pieces[pieces.Count - 1]) : Match.Empty;
            if (check.Success)
            {
                pieces.RemoveAt(pieces.Count - 1);
                bool wrongSequence = sequence != null && check.Groups[1].Success && check.Groups[1].Value[0] != sequence.Value;
                bool wrongChecksum = !String.Equals(CalculateChecksum(text.Substring(0, text.Length - 4)), check.Groups[2].Value, StringComparison.OrdinalIgnoreCase);
                if (strict && (wrongSequence || wrongChecksum))
                {
                    throw new MessageNotUnderstood();
                }
            }

            Dictionary<string, FieldInfo> fields = TaggedFields(type).ToDictionary(f => FieldTags.ByName[f.Name]);
            Dictionary<FieldInfo, List<object>> repeated = new Dictionary<FieldInfo, List<object>>();
            foreach (string piece in pieces)
            {
                FieldInfo field;
                if (piece.Length < 2 || !fields.TryGetValue(piece.Substring(0, 2), out field))
                {
                    // A receiver skips the tags it does not know.
                    continue;
                }
                if (field.FieldType.IsArray)
                {
                    if (!repeated.ContainsKey(field))
                    {
                        repeated[field] = new List<object>();
                    }
                    repeated[field].Add(FieldCoder.Decode(piece.Substring(2), field.FieldType.GetElementType()));
                }
                else
                {
                    field.SetValue(message, FieldCoder.Decode(piece.Substring(2), field.FieldType));
                }
            }
            foreach (KeyValuePair<FieldInfo, List<object>> elements in repeated)
            {
                Array array = Array.CreateInstance(elements.Key.FieldType.GetElementType(), elements.Value.Count);
                for (int i = 0; i < array.Length; i++)
                {
                    array.SetValue(elements.Value[i], i);
                }
                elements.Key.SetValue(message, array);
            }
            return message;
        }

        private static Dictionary<string, Type> MapCommands()
        {
            Dictionary<string, Type> commands = new Dictionary<string, Type>();
            foreach (string name in Enum.GetNames(typeof(Messages)))
            {
                Type type = typeof(Message).Assembly.GetType(typeof(Message).Namespace + "." + name);
                string code = type.GetCustomAttribute<CommandAttribute>().Code;
                if (!commands.ContainsKey(code))
                {
                    commands[code] = type;
                }
            }
            return commands;
        }

        private static IEnumerable<FieldInfo> PositionedFields(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => f.IsDefined(typeof(PositionedFieldAttribute)))
                .OrderBy(f => f.GetCustomAttribute<PositionedFieldAttribute>().Start);
        }

        private static IEnumerable<FieldInfo> TaggedFields(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => f.IsDefined(typeof(TaggedFieldAttribute)));
        }

        /// <summary>
        /// A field that names its policy follows it; a plain one follows the rule of its tag.
        /// </summary>
        private static bool IsRequired(FieldInfo field, string tag)
        {
            FieldPolicy policy = field.GetCustomAttribute<TaggedFieldAttribute>().Policy;
            return policy == 0 ? FieldTags.RequiredByDefault.Contains(tag) : policy == FieldPolicy.Required;
        }

        /// <summary>
        /// No value: null, empty text, or the default value of its type.
        /// </summary>
        private static bool IsEmpty(object value)
        {
            return value == null
                || (value is string && ((string)value).Length == 0)
                || (value.GetType().IsValueType && value.Equals(Activator.CreateInstance(value.GetType())));
        }
    }
}
