/*
 * Defines the command 82 reply to a patron create or change request. An 18-character date sits at
 * positions 2 to 19, followed by tagged fields holding the outcome, the patron identity and
 * optional messages.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Flagfields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("82")]
    [Description("This message is sent in response to a Create Patron request")]
    [TestCaseDefault("82<transaction date><institution id><����֤��><�Ƿ���ɹ�><screen message>CR")]
    [TestCasePopulated("")]
    public class PatronOperateResponse:Message
    {
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;
        /// <summary>
        /// TransactionStatus, InstitutionId, PatronIdentifier and OperationType are marked
        /// MustExisted; PatronPassword keeps the default policy, and the other three fields are
        /// Optional.
        /// </summary>
        [TaggedField(FieldPolicy.MustExisted)]
        public OK TransactionStatus;
        [TaggedField(FieldPolicy.MustExisted)]
        public string InstitutionId;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronIdentifier;
        [TaggedField]
        public string PatronPassword;
        [TaggedField(FieldPolicy.Optional)]
        public string FinanceSerialNumber;
        [TaggedField(FieldPolicy.MustExisted)]
        public OperationType OperationType;
        [TaggedField(FieldPolicy.Optional)]
        public string ScreenMessage;
        [TaggedField(FieldPolicy.Optional)]
        public string PrintLine;
    }
}
