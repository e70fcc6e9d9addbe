using System;

namespace ZALRIZA.Library.Circulation.Common.Fields
{
    /// <summary>
    /// Whether a tagged field is sent while it holds no value. The message files name the same two
    /// rules in several ways, so the names are aliases. A field that names no policy holds 0, which
    /// has no name: it takes the rule of its tag (see FieldTags).
    /// </summary>
    public enum FieldPolicy
    {
        Optional = 1,
        OPTIONAL = Optional,
        SpaceHolder = Optional,
        Variable = Optional,
        Required = 2,
        REQUIRED = Required,
        Mandatory = Required,
        MustExisted = Required,
        FixedLength = Required,
    }

    /// <summary>
    /// A field of the fixed part: Start and End are 0-based and inclusive over the whole message
    /// text, the command code included.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PositionedFieldAttribute : Attribute
    {
        public int Start { get; set; }

        public int End { get; set; }

        public FieldPolicy Policy { get; set; }
    }

    /// <summary>
    /// A field of the variable part, sent as its tag, its value and the delimiter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class TaggedFieldAttribute : Attribute
    {
        public TaggedFieldAttribute()
        {
        }

        public TaggedFieldAttribute(FieldPolicy policy)
        {
            this.Policy = policy;
        }

        public FieldPolicy Policy { get; set; }
    }
}
