namespace ZALRIZA.Library.Circulation.Common.Types.Flagfields
{
    /// <summary>
    /// A row of one-character flags: Y where a flag is set, and the field's own character where it
    /// is not. Every position is carried, named or not.
    /// </summary>
    public abstract class FlagField
    {
        private readonly bool[] flags;

        private readonly char unset;

        protected FlagField(int count, char unset)
        {
            this.flags = new bool[count];
            this.unset = unset;
        }

        protected bool this[int position]
        {
            get { return this.flags[position]; }
            set { this.flags[position] = value; }
        }

        /// <summary>
        /// Sets each flag whose character is Y and clears every other one.
        /// </summary>
        public void Parse(string text)
        {
            for (int i = 0; i < this.flags.Length; i++)
            {
                this.flags[i] = i < text.Length && text[i] == 'Y';
            }
        }

        public override string ToString()
        {
            char[] text = new char[this.flags.Length];
            for (int i = 0; i < text.Length; i++)
            {
                text[i] = this.flags[i] ? 'Y' : this.unset;
            }
            return new string(text);
        }
    }
}
