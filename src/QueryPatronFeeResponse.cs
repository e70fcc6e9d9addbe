/*
 * The class holds no logic: its public fields and their attributes lay out the command 58 reply
 * that carries a patron's card registration fees. The one-character Ok status comes first. The
 * transaction date follows at fixed offsets. After it come tagged fields for the library, the
 * patron type, five fee amounts, two card dates, the operation type and the status and screen
 * message.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("58")]
    [Description("This message is used by an application to response Query issue Patron fee application access in the library.It extend by Evdevan")]
    [TestCaseDefault("58<transaction date><institution id><读者开户馆><读者类型><办证押金><办证验证费><办证服务费><办证工本费><办证费用总额><读者证启用日期><读者证有效日期><操作类型><读者类型><读者证办证日期><出生日期><民族><籍贯><备注><读者证有效日期><读者证启用日期><是否处理成功><screen message>CR")]
    [TestCasePopulated("")]
    public class QueryPatronFeeResponse : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;

        /// <summary>
        /// Offsets 3 to 20 hold 18 characters, the width of a date such as "19700101    010000" in
        /// the Renew test cases. The date starts one place later than in requests because Ok takes
        /// offset 2.
        /// </summary>
        [PositionedField(Start = 3, End = 20)]
        public DateTime TransactionDate;

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public OK ValidateResult; //是否验证处理成功

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string LibraryName; //读者开户馆

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string PatronType;  //读者类型

        /// <summary>
        /// All five fee amounts are decimals. RegisterFeeTotal arrives as its own field and is not
        /// computed here from the other four.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public decimal FeeAmount;  //办证押金

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public decimal RenewFeeAmount;  //办证验证费

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public decimal PatronServiceFeeAmount; //办证服务费

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public decimal PatronCost; //办证工本费

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public decimal RegisterFeeTotal; //办证费用总额

        /// <summary>
        /// Both card dates are DateTime here, while QueryPatronInfoResponse keeps its card dates as
        /// strings.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public DateTime PatronExpirationDate; //读者证启用日期

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public DateTime PatronValidateDate; //读者证有效日期

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public OperationType OperationType;     //操作类型

        /// <summary>
        /// This field is separate from ValidateResult and from the positioned Ok flag, so one reply
        /// carries three independent OK values.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public OK TransactionStatus; //是否处理成功

        [TaggedField]
        public string ScreenMessage;

    }
}
