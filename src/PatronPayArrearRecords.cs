/*
 * Defines command 53, a request about a patron's arrears. It is laid out as the command code, an
 * 18-character date at positions 2 to 19, and three tagged fields.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Flagfields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("53")]
    [Description("This message is used by an application to request PatronPayArrearRecords.It extend by Interlib")]
    [TestCaseDefault("53<transaction date><institution id><读者证号>< Sequence Number 3>< Checksum >CR")]
    [TestCasePopulated("")]
    public class PatronPayArrearRecords:Message
    {
        [PositionedField(Start=2,End=19)]
        public DateTime TransactionDate;
        /// <summary>
        /// All three tagged fields are marked MustExisted, though the outline in the default test
        /// case lists no operation type.
        /// </summary>
        [TaggedField(FieldPolicy.MustExisted)]
        public string InstitutionId;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronIdentifier;
        [TaggedField(FieldPolicy.MustExisted)]
        public OperationType OperationType;
    }
}
