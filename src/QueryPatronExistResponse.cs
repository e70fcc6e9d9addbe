/*
 * Defines the command 92 reply to an existence query. The 18-character date sits at positions 2 to
 * 19, followed by the result and the patron identity as tagged fields.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("92")]
    [Description("This message is used by an application to response Is Patron exist")]
    [TestCasePopulated("92<transaction date><institution id><读者证号><身份证号><验证方式><验证结果><screen message>CR")]
    public class QueryPatronExistResponse : Message
    {
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;
        /// <summary>
        /// The result is tagged, not positioned, and is marked MustExisted along with the
        /// institution, patron identifier and OperationType; only PatronIDCard is Optional.
        /// </summary>
        [TaggedField(FieldPolicy.MustExisted)]
        public OK ValidateResult;
        [TaggedField(FieldPolicy.MustExisted)]
        public string InstitutionId;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronIdentifier;
        [TaggedField(FieldPolicy.Optional)]
        public string PatronIDCard;
        [TaggedField(FieldPolicy.MustExisted)]
        public OperationType OperationType;
    }
}
