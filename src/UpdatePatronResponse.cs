/*
 * The class is the command 84 reply to a patron update. It matches UpdatePatronInfoResponse field
 * for field, except that its first fee field is named RenewFeeAmount.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("84")]
    [Description("This message is used by an application to response update Patron infomation application access in the library.It extend by Evdevan")]
    [TestCaseDefault("84<transaction date><institution id><读者证号><是否处理成功><screen message>CR")]
    [TestCasePopulated("")]
    public class UpdatePatronResponse : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;

        [PositionedField(Start = 3, End = 20)]
        public DateTime TransactionDate;

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string InstitutionId; //机构Id

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string PatronIdentifier; //读者证

        /// <summary>
        /// Both fee fields are decimals with the SpaceHolder policy, as in
        /// UpdatePatronInfoResponse.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public decimal RenewFeeAmount; //办证验证费

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public decimal AdvancePayAmount; //预付金余额

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public OperationType OperationType;          //操作类型

        /// <summary>
        /// The expiry date is a DateTime and comes after OperationType, the same order as in
        /// UpdatePatronInfoResponse.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public DateTime PatronExpirationDate; //读者证有效期

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string ScreenMessage;
    }
}
