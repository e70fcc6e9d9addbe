/*
 * Names the 16 positions of a supported-messages flag row. Each property reads or writes one
 * position through the base indexer, in message order from patron status request at 0 to renew all
 * at 15. An unset position is written as N, so a fresh instance prints sixteen N. Parse of the
 * StandInServer's "YYYNYYYYYNYNNNYN" would clear BlockPatron (3), FeePaid (9), ItemStatusUpdate
 * (11), PatronEnable (12), Hold (13) and RenewAll (15) and set the ten others.
 */
namespace ZALRIZA.Library.Circulation.Common.Types.Flagfields
{
    /// <summary>
    /// The 16 messages a server says it supports, Y or N each, sent as BX.
    /// </summary>
    public class SupportedMessages : FlagField
    {
        public SupportedMessages()
            : base(16, 'N')
        {
        }

        public bool PatronStatusRequest
        {
            get { return this[0]; }
            set { this[0] = value; }
        }

        public bool CheckOut
        {
            get { return this[1]; }
            set { this[1] = value; }
        }

        public bool CheckIn
        {
            get { return this[2]; }
            set { this[2] = value; }
        }

        public bool BlockPatron
        {
            get { return this[3]; }
            set { this[3] = value; }
        }

        public bool SCACSStatus
        {
            get { return this[4]; }
            set { this[4] = value; }
        }

        public bool RequestSCACSResend
        {
            get { return this[5]; }
            set { this[5] = value; }
        }

        public bool Login
        {
            get { return this[6]; }
            set { this[6] = value; }
        }

        public bool PatronInformation
        {
            get { return this[7]; }
            set { this[7] = value; }
        }

        public bool EndPatronSession
        {
            get { return this[8]; }
            set { this[8] = value; }
        }

        public bool FeePaid
        {
            get { return this[9]; }
            set { this[9] = value; }
        }

        public bool ItemInformation
        {
            get { return this[10]; }
            set { this[10] = value; }
        }

        public bool ItemStatusUpdate
        {
            get { return this[11]; }
            set { this[11] = value; }
        }

        public bool PatronEnable
        {
            get { return this[12]; }
            set { this[12] = value; }
        }

        public bool Hold
        {
            get { return this[13]; }
            set { this[13] = value; }
        }

        public bool Renew
        {
            get { return this[14]; }
            set { this[14] = value; }
        }

        public bool RenewAll
        {
            get { return this[15]; }
            set { this[15] = value; }
        }
    }
}
