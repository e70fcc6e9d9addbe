/*
 * Declares the command-22 layout: a one-character Ok at position 2 and an 18-character date at 3
 * to 20, then four required tagged fields for institution, patron, item and take-book date, plus
 * an optional ScreenMessage.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("22")]
    [Description("This message is used by an application to response book hold take time.It extend by Interlib")]
    [TestCaseDefault("22<OK是否更新成功><transaction date><读者证好><图书条码号><新的取书时间><screen message><print line>")]
    [TestCasePopulated("")]
    public class BookingHoldTakeResponse : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;

        /// <summary>
        /// The date starts at 3 here, not at 2 as in the command-21 message, because Ok occupies
        /// position 2.
        /// </summary>
        [PositionedField(Start = 3, End = 20)]
        public DateTime TransactionDate;

        [TaggedField(FieldPolicy.REQUIRED)] public string InstitutionId;
        [TaggedField(FieldPolicy.REQUIRED)] public string PatronIdentifier;
        [TaggedField(FieldPolicy.REQUIRED)] public string ItemIdentifier;
        [TaggedField(FieldPolicy.REQUIRED)] public DateTime TakebookDate;
        [TaggedField(FieldPolicy.OPTIONAL)] public string ScreenMessage;
    }
}
