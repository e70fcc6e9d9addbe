/*
 * Defines command 81, a request to create or change a patron record. It carries one fixed-position
 * date and a long run of tagged personal, card and fee fields. FeeAmount and OperationType are
 * marked MustExisted, ZhengJianHao and MACAddress are marked Optional, and every other field keeps
 * the attribute's default policy.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    /// <summary>
    /// The default test case is a layout outline in angle brackets rather than a sample message,
    /// and the populated test case is empty.
    /// </summary>
    [Command("81")]
    [Description("This message is used by an application to request that a new user be registered with the library to allow circulation, PC access or other application access in the library.It extend by Interlib")]
    [TestCaseDefault("81<transaction date><institution id><读者证号><读者密码><读者姓名><读者开户馆><电话号码><email地址><读者住址><身份证号><读者类型><办证押金><读者证办证日期><出生日期><民族><籍贯><备注><读者证有效日期><读者证启用日期><读者性别><新读者证号><操作方式><Sequence Number 3>< Checksum >CR")]
    [TestCasePopulated("")]
    public class PatronOperate : Message
    {
        /// <summary>
        /// Characters 2 to 19 hold the 18-character date, directly after the command code.
        /// </summary>
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;
        [TaggedField]
        public string InstitutionId;
        [TaggedField]
        public string PatronIdentifier;
        /// <summary>
        /// Here the policy is set through the attribute's Policy property, whereas most other
        /// message classes pass it to the constructor.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string ZhengJianHao;
        [TaggedField]
        public string PatronPassword;
        [TaggedField]
        public string NewPassword;
        [TaggedField]
        public string PersonalName;
        [TaggedField]
        public string LibraryName;
        [TaggedField]
        public string PatronPhone;
        [TaggedField]
        public string PatronMobile;
        [TaggedField]
        public string EmailAddress;
        [TaggedField]
        public string PatronAddress;
        [TaggedField]
        public string PatronIDCard;
        [TaggedField]
        public string PatronType;
        /// <summary>
        /// FeeAmount is a decimal, so the amount is held in base ten without binary floating-point
        /// rounding.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.MustExisted)]
        public decimal FeeAmount;
        [TaggedField]
        public string CardDateOfIssue;
        [TaggedField]
        public string PatronBirthDate;
        [TaggedField]
        public Sex PatronSex;
        [TaggedField]
        public string PatronHome;
        [TaggedField]
        public string PatronExpirationDate;
        [TaggedField]
        public string PatronValidateDate;
        [TaggedField]
        public string PatronNation;
        [TaggedField]
        public string NewPatronIdentifier;
        /// <summary>
        /// Both this request and its command 82 reply mark OperationType as MustExisted.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.MustExisted)]
        public OperationType OperationType;
        [TaggedField]
        public string Remarks;
        [TaggedField]
        public string Occupation;
        [TaggedField]
        public string Education;
        [TaggedField]
        public string LoginUserId;
        [TaggedField(FieldPolicy.Optional)]
        public string MACAddress;
    }
}
