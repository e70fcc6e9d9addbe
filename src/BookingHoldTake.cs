/*
 * Declares the command-21 layout: an 18-character transaction date at positions 2 to 19, then four
 * required tagged fields for the institution, patron, item and an update time.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("21")]
    [Description("This message is used by an application to request book hold take time.It extend by Interlib")]
    [TestCaseDefault("21<transaction date><institution id><读者证号><图书条码号><更新时间 >")]
    [TestCasePopulated("")]
    public class BookingHoldTake : Message
    {
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;

        [TaggedField(FieldPolicy.REQUIRED)] public string InstitutionId;

        [TaggedField(FieldPolicy.REQUIRED)] public string PatronIdentifier;
        [TaggedField(FieldPolicy.REQUIRED)] public string ItemIdentifier;
        /// <summary>
        /// UpdateDateTime is a tagged DateTime, so its place in the message comes from its tag, not
        /// from a fixed offset like TransactionDate.
        /// </summary>
        [TaggedField(FieldPolicy.REQUIRED)] public DateTime UpdateDateTime;
    }
}
