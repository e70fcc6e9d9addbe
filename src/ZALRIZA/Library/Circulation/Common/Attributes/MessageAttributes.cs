using System;

namespace ZALRIZA.Library.Circulation.Common.Attributes
{
    /// <summary>
    /// The two-character command code of a message class; Message writes it first and finds the
    /// class by it when decoding.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CommandAttribute : Attribute
    {
        public CommandAttribute(string code)
        {
            this.Code = code;
        }

        public string Code { get; private set; }
    }

    /// <summary>
    /// What the message is for, in the words of the protocol.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DescriptionAttribute : Attribute
    {
        public DescriptionAttribute(string text)
        {
            this.Text = text;
        }

        public string Text { get; private set; }
    }

    /// <summary>
    /// A sample of the message with its fields left at their plain values.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TestCaseDefaultAttribute : Attribute
    {
        public TestCaseDefaultAttribute(string text)
        {
            this.Text = text;
        }

        public string Text { get; private set; }
    }

    /// <summary>
    /// A sample of the message with its fields filled.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TestCasePopulatedAttribute : Attribute
    {
        public TestCasePopulatedAttribute(string text)
        {
            this.Text = text;
        }

        public string Text { get; private set; }
    }
}
