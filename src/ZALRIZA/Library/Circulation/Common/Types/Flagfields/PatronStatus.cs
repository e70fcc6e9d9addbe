/*
 * Names the 14 positions of a patron status flag row. Each property reads or writes one position
 * through the base indexer, from charge privileges denied at 0 to too many items billed at 13. An
 * unset position is written as a space, so a fresh instance prints 14 spaces. Parse of "Y  Y" sets
 * positions 0 and 3 and clears all the others, including 4 to 13, which lie past the end of that
 * text.
 */
namespace ZALRIZA.Library.Circulation.Common.Types.Flagfields
{
    /// <summary>
    /// The 14 patron status flags of a status or enable reply, Y or a space each.
    /// </summary>
    public class PatronStatus : FlagField
    {
        public PatronStatus()
            : base(14, ' ')
        {
        }

        public bool ChargePrivilegesDenied
        {
            get { return this[0]; }
            set { this[0] = value; }
        }

        public bool RenewalPrivilegesDenied
        {
            get { return this[1]; }
            set { this[1] = value; }
        }

        public bool RecallPrivilegesDenied
        {
            get { return this[2]; }
            set { this[2] = value; }
        }

        public bool HoldPrivilegesDenied
        {
            get { return this[3]; }
            set { this[3] = value; }
        }

        public bool CardReportedLost
        {
            get { return this[4]; }
            set { this[4] = value; }
        }

        public bool TooManyItemsCharged
        {
            get { return this[5]; }
            set { this[5] = value; }
        }

        public bool TooManyItemsOverdue
        {
            get { return this[6]; }
            set { this[6] = value; }
        }

        public bool TooManyRenewals
        {
            get { return this[7]; }
            set { this[7] = value; }
        }

        public bool TooManyClaimsOfItemsReturned
        {
            get { return this[8]; }
            set { this[8] = value; }
        }

        public bool TooManyItemsLost
        {
            get { return this[9]; }
            set { this[9] = value; }
        }

        public bool ExcessiveOutstandingFines
        {
            get { return this[10]; }
            set { this[10] = value; }
        }

        public bool ExcessiveOutstandingFees
        {
            get { return this[11]; }
            set { this[11] = value; }
        }

        public bool RecallOverdue
        {
            get { return this[12]; }
            set { this[12] = value; }
        }

        public bool TooManyItemsBilled
        {
            get { return this[13]; }
            set { this[13] = value; }
        }
    }
}
