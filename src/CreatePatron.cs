using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Exceptions;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{


    [Command("81")]
    [Description(
        "This message is used by an application to request that a new user be registered with the library to allow circulation, PC access or other application access in the library." +
        "It extend by Interlib")]
    [TestCaseDefault("")]
    [TestCasePopulated("")]
    [Serializable]
    public class CreatePatron : Message
    {
        /// <summary>
        ///     The operation (service) requested by the client software is date/time stamped at the point where all of the data
        ///     required to begin the process is availableto the server software.
        /// </summary>
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;

        [TaggedField]
        public string InstitutionId;

        [TaggedField]
        public string PatronIdentifier;

        /// <summary>
        ///     PatronPassword
        /// </summary>
        [TaggedField]
        public string PatronPassword;

        /// <summary>
        ///     PersonalName
        /// </summary>
        [TaggedField]
        public string PersonalName;

        [TaggedField]
        public string LibraryName;


        /// <summary>
        ///     Patron telephone number.
        /// </summary>
        [TaggedField]
        public string PatronPhone;
        /// <summary>
        ///     Patron mobile number.
        /// </summary>
        [TaggedField]
        public string PatronMobile;
        /// <summary>
        ///     Patron email address
        /// </summary>
        [TaggedField]
        public string EmailAddress;
        /// <summary>
        ///     Patron address
        /// </summary>
        [TaggedField]
        public string PatronAddress;
        /// <summary>
        ///     Patron identity card number
        /// </summary>
        [TaggedField]
        public string PatronIDCard;
        /// <summary>
        ///     Patron type
        ///     M：普通证；D：陪读证；J：青少年证；F：家庭证；G：团体证；S：专业代借证；W：外埠证；R：残障证；E：阅报证；I：境外证；K：退休证；L：离休证；P：党员干部证；U：使用者
        /// </summary>
        [TaggedField]
        public string PatronType;

        /// <summary>
        /// 费用金额
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public decimal FeeAmount;

        /// <summary>
        ///     Card date of issue
        /// </summary>
        [TaggedField]
        public string CardDateOfIssue;
        /// <summary>
        ///     Patron birth date
        /// </summary>
        [TaggedField]
        public string PatronBirthDate;

        /// <summary>
        ///     Patron sex
        /// </summary>
        [TaggedField]
        public Sex PatronSex;

        /// <summary>
        ///     Patron home
        /// </summary>
        [TaggedField]
        public string PatronHome;

        /// <summary>
        ///     Patron expiration date
        /// </summary>
        [TaggedField]
        public string PatronExpirationDate;

        /// <summary>
        ///     Patron validate date
        /// </summary>
        [TaggedField]
        public string PatronValidateDate;
        /// <summary>
        ///     Patron nation
        /// </summary>
        [TaggedField]
        public string PatronNation;
        /// <summary>
        ///     新的读者Id，用于代替旧的读者Id
        /// </summary>
        [TaggedField]
        public string NewPatronIdentifier;

        /// <summary>
        ///     操作类型
        /// </summary>
        [TaggedField]
        public OperationType OperationType;
        /// <summary>
        ///     操作备注
        /// </summary>
        [TaggedField]
        public string Remarks;
        /// <summary>
        ///     MAC  地址，用于认证终端设备
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string MACAddress;
        /// <summary>
        ///     Login user identifier
        /// </summary>
        [TaggedField]
        public string LoginUserId;

    }
}
