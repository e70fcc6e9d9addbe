/*
 * Declares the command-87 layout: three fixed-position fields, a one-character NoBlock flag and
 * two 18-character dates, followed by tagged fields. CurrentLocation, InstitutionId,
 * ItemIdentifier and TerminalPassword are marked required, ItemProperties is optional, and Cancel
 * carries no explicit policy.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("87")]
    [Description("This message is used by an application to request batch check in application access in the library.It extend by Interlib")]
    [TestCaseDefault("87<no block><transaction date><return date><current location><institution id><itemidentifier><terminal password><item properties><cancel>")]
    [TestCasePopulated("")]
    public class BatchCheckIn : Message
    {
        /// <summary>
        ///     无卡操作:卡识读失败是否允许做归还
        /// </summary>
        [PositionedField(Start = 2, End = 2)]
        public bool NoBlock;

        [PositionedField(Start = 3, End = 20)] public DateTime TransactionDate;

        /// <summary>
        /// ReturnDate starts at 21, right after TransactionDate ends at 20, so widening or moving
        /// either date means moving the other; the fixed part ends at 38.
        /// </summary>
        [PositionedField(Start = 21, End = 38)]
        public DateTime ReturnDate;

        [TaggedField(FieldPolicy.REQUIRED)] public string CurrentLocation;

        [TaggedField(FieldPolicy.REQUIRED)] public string InstitutionId;

        [TaggedField(FieldPolicy.REQUIRED)] public string ItemIdentifier;
        [TaggedField(FieldPolicy.REQUIRED)] public string TerminalPassword;
        [TaggedField(FieldPolicy.OPTIONAL)] public string ItemProperties;

        /// <summary>
        ///     是否作废交易记录
        /// </summary>
        [TaggedField] public bool Cancel;
    }
}
