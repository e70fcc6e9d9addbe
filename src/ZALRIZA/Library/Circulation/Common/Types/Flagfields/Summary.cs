namespace ZALRIZA.Library.Circulation.Common.Types.Flagfields
{
    /// <summary>
    /// Which list of items a patron information request asks for, Y or a space at each of 10
    /// positions; positions 6 to 9 have no name but are still carried.
    /// </summary>
    public class Summary : FlagField
    {
        public Summary()
            : base(10, ' ')
        {
        }

        public bool HoldItems
        {
            get { return this[0]; }
            set { this[0] = value; }
        }

        public bool OverdueItems
        {
            get { return this[1]; }
            set { this[1] = value; }
        }

        public bool ChargedItems
        {
            get { return this[2]; }
            set { this[2] = value; }
        }

        public bool FineItems
        {
            get { return this[3]; }
            set { this[3] = value; }
        }

        public bool RecallItems
        {
            get { return this[4]; }
            set { this[4] = value; }
        }

        public bool UnavailableHolds
        {
            get { return this[5]; }
            set { this[5] = value; }
        }
    }
}
