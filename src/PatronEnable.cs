/*
 * Defines the SIP command 25 request that asks for a blocked patron to be re-enabled. It is laid
 * out as one fixed-position date after the two-character command code, followed by tagged fields,
 * and the message machinery reads that layout from the attributes.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Flagfields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("25")]
    [Description("This message is used by an application to re-enable patrons that have been blocked with the Block Patron message. This message was designed to automate interoperability testing only.")]
    [TestCaseDefault("2519700101    010000|AA|AO|")]
    [TestCasePopulated("2519700101    010000|AApatronIdentifier|ACterminalPassword|ADpatronPassword|AOinstitutionId|")]
    public class PatronEnable : Message
    {
        /// <summary>
        /// Characters 2 through 19 inclusive hold the 18-character date, as in the test cases:
        /// 19700101, four spaces, then 010000.
        /// </summary>
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;
        [TaggedField]
        public string InstitutionId;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronIdentifier;
        /// <summary>
        /// The default test case carries AA and AO empty and leaves out AC and AD, the tags of the
        /// two fields marked Optional.
        /// </summary>
        [TaggedField(FieldPolicy.Optional)]
        public string TerminalPassword;
        [TaggedField(FieldPolicy.Optional)]
        public string PatronPassword;
    }
}
