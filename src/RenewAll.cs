/*
 * The class is the command 65 request to renew every item the patron has out. The message is "65",
 * then the 18-character date at offsets 2 to 19, then tagged fields. Unlike Renew, it has no flags
 * or item identifiers.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("65")]
    [Description("This message is used by an application to renew all items that the patron has currently checked out.")]
    [TestCaseDefault("6519700101    010000AA|AO|")]
    [TestCasePopulated("6519700101    010000AApatronIdentifier|ACterminalPassword|ADpatronPassword|AOinstitutionId|BOY|")]
    public class RenewAll : Message
    {
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;

        [TaggedField]
        public string InstitutionId;

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string PatronIdentifier;

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string PatronPassword;

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string TerminalPassword;

        /// <summary>
        /// The populated test case shows this flag as BOY|, placed after AO in tag order rather
        /// than field order.
        /// </summary>
        [TaggedField]
        public bool FeeAcknowledged;
    }
}
