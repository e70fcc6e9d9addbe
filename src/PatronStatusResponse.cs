/*
 * Defines the command 24 reply to a patron status request. Fourteen status flags, a language code
 * and an 18-character date sit at fixed positions, followed by tagged fields for identity,
 * validity, fees and messages.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Flagfields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("24")]
    [TestCaseDefault("24              00019700101    010000AA|AE|AO|")]
    [TestCasePopulated("24YYYYYYYYYYYYYY02719700101    010000AApatronIdentifier|AEpersonalName|AFscreenMessage|AGprintLine|AOinstitutionId|BHGBP|BLY|BVfeeAmount|CQY|")]
    public class PatronStatusResponse : Message
    {
        /// <summary>
        /// The flag field is initialised where it is declared, so a new reply never holds a null;
        /// positions 2 to 15 are the fourteen flag characters, all Y in the populated test case.
        /// </summary>
        [PositionedField(Start = 2, End = 15)]
        public ZALRIZA.Library.Circulation.Common.Types.Flagfields.PatronStatus PatronStatus = new ZALRIZA.Library.Circulation.Common.Types.Flagfields.PatronStatus();
        /// <summary>
        /// 语言代码
        /// </summary>
        [PositionedField(Start = 16, End = 18)]
        public Language Language;
        /// <summary>
        /// 申请日期
        /// </summary>
        [PositionedField(Start = 19, End = 36)]
        public DateTime TransactionDate;
        [TaggedField]
        public string InstitutionId;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronIdentifier;
        [TaggedField]
        public string PersonalName;
        [TaggedField]
        public bool ValidPatron;
        [TaggedField]
        public bool ValidPatronPassword;
        /// <summary>
        /// CurrencyType and FeeAmount are the only Optional fields; FeeAmount is a decimal here,
        /// while the information reply keeps its fee as a string.
        /// </summary>
        [TaggedField(FieldPolicy.Optional)]
        public CurrencyType CurrencyType;
        [TaggedField(FieldPolicy.Optional)]
        public decimal FeeAmount;
        [TaggedField]
        public string ScreenMessage;
        [TaggedField]
        public string PrintLine;
    }
}
