/*
 * The class is the command 66 reply to RenewAll. It reports the outcome and the numbers of items
 * renewed and not renewed, then the institution, screen message and print line as tagged fields.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("66")]
    [Description("This message is sent in response to a Renew All message.")]
    [TestCaseDefault("6600000000019700101    010000AO|")]
    [TestCasePopulated("6611234123419700101    010000AFscreenMessage|AGprintLine|AOinstitutionId|")]
    public class RenewAllResponse : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;

        /// <summary>
        /// Each count is four characters, so values run from 0 to 9999. In "6611234123419700101..."
        /// Ok is 1, RenewedCount is 1234 and UnrenewedCount is 1234, which leaves the date starting
        /// at offset 11.
        /// </summary>
        [PositionedField(Start = 3, End = 6)]
        public int RenewedCount;

        [PositionedField(Start = 7, End = 10)]
        public int UnrenewedCount;

        [PositionedField(Start = 11, End = 28)]
        public DateTime TransactionDate;

        [TaggedField]
        public string InstitutionId;

        [TaggedField]
        public string ScreenMessage;

        [TaggedField]
        public string PrintLine;
    }
}
