/*
 * The class is the command 86 reply to the patron query and carries a patron's full record. That
 * record covers contact details, identity numbers, patron type, deposit and prepaid balances, card
 * dates, sex, birthplace, nation and remarks. After the Ok status at offset 2 and the date at
 * offsets 3 to 20, the fields are all tagged. Most of them use the default policy.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("86")]
    [Description("This message is used by an application to response Query Patron infomation application access in the library.It extend by Evdevan")]
    [TestCaseDefault("86<transaction date><institution id><读者证号><读者密码><读者姓名><读者开户馆><电话号码><email地址><读者住址><押金金额><预付款金额><身份证号><读者类型><读者证办证日期><出生日期><民族><籍贯><备注><读者证有效日期><读者证启用日期><读者性别><是否处理成功><screen message>CR")]
    [TestCasePopulated("")]
    public class QueryPatronInfoResponse : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;

        [PositionedField(Start = 3, End = 20)]
        public DateTime TransactionDate;

        [TaggedField]
        public string InstitutionId; //机构Id

        [TaggedField]
        public string PatronIdentifier; //读者证

        [TaggedField]
        public string PatronPassword; //读者密码

        [TaggedField]
        public string PersonalName; //读者姓名

        [TaggedField]
        public string LibraryName; //读者开户馆

        [TaggedField]
        public string PatronPhone; //电话号码

        [TaggedField]
        public string PatronMobile; //手机号码

        [TaggedField]
        public string EmailAddress; //email地址

        [TaggedField]
        public string PatronAddress; //读者住址

        [TaggedField]
        public string PatronIDCard; //身份证号码

        [TaggedField]
        public string PatronType;  //读者类型

        /// <summary>
        /// FeeAmount is the only field in this message with an explicit policy, so a change to
        /// FixedLength handling affects it alone here.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public decimal FeeAmount;

        [TaggedField]
        public decimal AdvancePayAmount; //预付金额

        /// <summary>
        /// The card, birth, start and expiry dates are strings, not DateTime as in
        /// QueryPatronFeeResponse, so each is held as the text supplied.
        /// </summary>
        [TaggedField]
        public string CardDateOfIssue; //读者证办证日期

        [TaggedField]
        public string PatronBirthDate; //读者生日

        /// <summary>
        /// PatronSex is an enumeration, so it can hold only the values that type defines, unlike
        /// the free-text fields around it.
        /// </summary>
        [TaggedField]
        public Sex PatronSex;          //读者性别

        [TaggedField]
        public string PatronHome; //读者籍贯

        [TaggedField]
        public string PatronExpirationDate; //读者证启用日期

        [TaggedField]
        public string PatronValidateDate; //读者证有效日期

        [TaggedField]
        public string PatronNation; //读者民族

        [TaggedField]
        public string Remarks; //备注

        [TaggedField]
        public string ScreenMessage;
    }
}
