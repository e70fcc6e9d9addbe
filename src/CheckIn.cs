/*
 * Declares the command-09 layout: a one-character NoBlock flag, then transaction and return dates
 * at fixed offsets, followed by tagged fields. The names, types and positions match the command-87
 * message, plus optional MACAddress and LoginUserId; InstitutionId here has no explicit policy.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("09")]
    [Description("This message is used by an application to request the library system to perform a check-in transaction.")]
    [TestCaseDefault("09AB|AC|AO|AP|RD19700101    010000|TD19700101    010000|AY0|")]
    [TestCasePopulated("09ABitemIdentifier|ACterminalPassword|AOinstitutionId|APcurrentLocation|CHitemProperties|OPoverridePassword|ORoverrideRequestor|OSoverrideSequenceNumber|OVY|RD19700101    010000|TD19700101    010000|AY0|")]
    public class CheckIn : Message
    {
        /// <summary>
        ///     卡识读失败是否允许做归还
        /// </summary>
        [PositionedField(Start = 2, End = 2)]
        public bool NoBlock;

        [PositionedField(Start = 3, End = 20)] public DateTime TransactionDate;

        /// <summary>
        /// Both dates are 18 characters wide, at 3 to 20 and 21 to 38, so the fixed part ends at 38
        /// and the tagged fields follow.
        /// </summary>
        [PositionedField(Start = 21, End = 38)]
        public DateTime ReturnDate;

        [TaggedField(FieldPolicy.REQUIRED)] public string CurrentLocation;

        [TaggedField] public string InstitutionId;

        [TaggedField(FieldPolicy.REQUIRED)] public string ItemIdentifier;
        [TaggedField(FieldPolicy.REQUIRED)] public string TerminalPassword;
        [TaggedField(FieldPolicy.OPTIONAL)] public string ItemProperties;

        /// <summary>
        ///     是否作废交易记录
        /// </summary>
        [TaggedField] public bool Cancel;

        [TaggedField(FieldPolicy.OPTIONAL)] public string MACAddress;

        [TaggedField(FieldPolicy.OPTIONAL)] public string LoginUserId;
    }
}
