/*
 * Declares two request classes for command 23, patron status, with the same fixed layout: a
 * three-character language code at positions 2 to 4 and an 18-character date at positions 5 to 22.
 * Tagged identity and password fields follow. The classes differ only in TerminalPassword, which
 * PatronStatus marks Optional and PatronStatusRequest marks MustExisted; both mark PatronPassword
 * MustExisted.
 */
using System;
using System.Linq;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Flagfields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;
namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    /// <summary>
    /// Both classes carry the same Command and test case attributes, so each test string fits the
    /// layout of either one.
    /// </summary>
    [Command("23")]
    [TestCaseDefault("2300019700101    010000AA|AC|AD|AO|")]
    [TestCasePopulated("2302719700101    010000AApatronIdentifier|ACterminalPassword|ADpatronPassword|AOinstitutionId|")]
    public class PatronStatus : Message
    {
        /// <summary>
        /// Positions 2 to 4 hold three characters: 000 in the default test case, 027 in the
        /// populated one.
        /// </summary>
        [PositionedField(Start = 2, End = 4)]
        public Language Language;
        /// <summary>
        /// 申请日期
        /// </summary>
        [PositionedField(Start = 5, End = 22)]
        public DateTime TransactionDate;
        [TaggedField]
        public string InstitutionId;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronIdentifier;
        [TaggedField(FieldPolicy.Optional)]
        public string TerminalPassword;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronPassword;
    }
    /// <summary>
    /// This message is used by an application to request a dump of an
    /// interesting subset of patron account information from the ILS
    /// </summary>
    [Command("23")]
    [TestCaseDefault("2300019700101    010000AA|AC|AD|AO|")]
    [TestCasePopulated("2302719700101    010000AApatronIdentifier|ACterminalPassword|ADpatronPassword|AOinstitutionId|")]
    public class PatronStatusRequest : Message
    {
        [PositionedField(Start = 2, End = 4)]
        public Language Language;
        /// <summary>
        /// 申请日期
        /// </summary>
        [PositionedField(Start = 5, End = 22)]
        public DateTime TransactionDate;
        [TaggedField]
        public string InstitutionId;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronIdentifier;
        [TaggedField(FieldPolicy.MustExisted)]
        public string TerminalPassword;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronPassword;
    }
}
