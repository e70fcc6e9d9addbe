/*
 * Defines the command 54 reply with a patron's arrear figures. A one-character OK flag and an
 * 18-character date sit at fixed positions, followed by tagged identity fields, three decimal
 * amounts and the arrear records as one string.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Flagfields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("54")]
    [Description("This message is used by an application to response PatronPayArrearRecords.It extend by Interlib")]
    [TestCaseDefault("54<ok><transaction date><institution id><读者证号><预付款金额><读者欠费总金额><读者欠费记录><transaction id><screen message>CR")]
    [TestCasePopulated("")]
    public class PatronPayArrearRecordsResponse:Message
    {
        /// <summary>
        /// The OK flag takes position 2 alone, which moves the date one place right, to positions 3
        /// through 20, compared with the command 53 request.
        /// </summary>
        [PositionedField(Start=2,End=2)]
        public OK Ok;
        [PositionedField(Start=3,End=20)]
        public DateTime TransactionDate;
        [TaggedField(FieldPolicy.MustExisted)]
        public string InstitutionId;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronIdentifier;
        [TaggedField(FieldPolicy.MustExisted)]
        public decimal AdvancePayAmount;
        [TaggedField(FieldPolicy.MustExisted)]
        public decimal ArrearAmount;
        /// <summary>
        /// Every tagged field here is marked MustExisted, and the records come as a single string,
        /// not an array.
        /// </summary>
        [TaggedField(FieldPolicy.MustExisted)]
        public string ArrearRecords;
        [TaggedField(FieldPolicy.MustExisted)]
        public decimal RenewFeeAmount;
    }
}
