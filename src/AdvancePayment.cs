/*
 * Declares the request for an advance payment, command 51. It has an 18-character transaction date
 * at offsets 2 to 19, then three required tagged fields for the institution, the patron and a
 * decimal amount.
 */
using System;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    using Common.Attributes;
    using Common.Fields;
    using Common.Types.Flagfields;

    [Command("51")]
    [Description("This message is used by an application to request AdvancePayment." +
        "It extend by Evdevan")]
    [TestCaseDefault("51<transaction date><institution id><读者证号><充值预付款金额>" +
        "< Sequence Number 3>< Checksum >CR")]
    [TestCasePopulated("")]
    public class AdvancePayment : Message
    {
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;
        [TaggedField(FieldPolicy.Required)]
        public string InstitutionId;
        [TaggedField(FieldPolicy.Required)]
        public string PatronIdentifier;
        [TaggedField(FieldPolicy.Required)]
        public decimal AdvancePayAmount;
    }
}
