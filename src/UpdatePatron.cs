/*
 * The class is the command 83 request to update a patron. The date sits at offsets 2 to 19, then
 * the institution, card identifier, password and operation type follow as tagged fields.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("83")]
    [Description("This message is used by an application to request update Patron infomation application access in the library.It extend by Evdevan")]
    [TestCaseDefault("83<transaction date><institution id><读者证号><读者密码><操作方式>< Sequence Number 3><Checksum>CR")]
    [TestCasePopulated("")]
    public class UpdatePatron : Message
    {
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string InstitutionId; //机构ID

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string PatronIdentifier; //读者证

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string PatronPassword; //读者密码

        /// <summary>
        /// OperationType uses FixedLength here. UpdatePatronInfo declares the same command 83 with
        /// the same fields but uses SpaceHolder for it.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public OperationType OperationType;          //操作类型
    }
}
