/*
 * Declares the command-52 message as fields mapped to the wire format by attributes: a
 * one-character Ok at position 2 and an 18-character transaction date at 3 to 20, right after the
 * two-character command code, followed by five tagged fields that are all marked required.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("52")]
    [Description("This message is used by an application to response AdvancePayment.It extend by Interlib")]
    [TestCaseDefault("52<ok><transaction date><institution id><读者证号><预付款金额><财金流水记录号><screen message>CR")]
    [TestCasePopulated("")]
    public class AdvancePaymentResponse : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;
        /// <summary>
        /// Positions 3 through 20 span 20 − 3 + 1 = 18 characters, the width of a date such as
        /// "19700101    010000" in the test strings of the other messages.
        /// </summary>
        [PositionedField(Start = 3, End = 20)]
        public DateTime TransactionDate;
        [TaggedField(FieldPolicy.REQUIRED)]
        public string InstitutionId;
        [TaggedField(FieldPolicy.REQUIRED)]
        public string PatronIdentifier;
        [TaggedField(FieldPolicy.REQUIRED)]
        public decimal AdvancePayAmount;
        [TaggedField(FieldPolicy.REQUIRED)]
        public decimal ArrearAmount;
        [TaggedField(FieldPolicy.REQUIRED)]
        public string ItemProperties;
    }
}
