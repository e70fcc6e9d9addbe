/*
 * The class is the command 84 reply to a patron update. Ok sits at offset 2 and the date at 3 to
 * 20. The institution, card identifier, fee and prepaid balances, operation type, expiry date and
 * screen message follow as tagged fields. UpdatePatronResponse declares the same command and
 * layout.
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
    public class UpdatePatronInfoResponse : Message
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
        /// This fee is named ValidateFeeAmount here but RenewFeeAmount in UpdatePatronResponse, for
        /// the same position in the layout.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public decimal ValidateFeeAmount; //办证验证费

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public decimal AdvancePayAmount; //预付金余额

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public OperationType OperationType;          //操作类型

        /// <summary>
        /// The expiry date is a DateTime, unlike the string card dates in QueryPatronInfoResponse.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public DateTime PatronExpirationDate; //读者证有效期

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string ScreenMessage;
    }
}
