/*
 * Defines command 57, a patron fee query, laid out as an 18-character date at positions 2 to 19
 * followed by tagged fields.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Types.Flagfields;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("57")]
    [Description("This message is used by an application to request Query issue Patron fee application access in the library.It extend by Interlib")]
    [TestCaseDefault("57<transaction date><institution id><读者证号><读者密码><身份证号码><操作方式>< Sequence Number 3>< Checksum >CR")]
    [TestCasePopulated("")]
    public class QueryPatronFee:Message
    {
        [PositionedField(Start=2,End=19)]
        public DateTime TransactionDate;
        /// <summary>
        /// InstitutionId, PatronType and OperationType are marked MustExisted, while LibraryName
        /// and PatronValidateDate are Optional.
        /// </summary>
        [TaggedField(FieldPolicy.MustExisted)]
        public string InstitutionId;
        [TaggedField(FieldPolicy.Optional)]
        public string LibraryName;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronType;
        /// <summary>
        /// PatronValidateDate is a DateTime here, while the command 81 request keeps a field of the
        /// same name as a string.
        /// </summary>
        [TaggedField(FieldPolicy.Optional)]
        public DateTime PatronValidateDate;
        [TaggedField(FieldPolicy.MustExisted)]
        public OperationType OperationType;
    }
}
