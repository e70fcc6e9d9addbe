/*
 * The class holds no logic; its fields and attributes lay out the command 85 request for a
 * patron's details. The request names the patron by card identifier, optionally with a password or
 * ID card number, and adds an OperationType value. Only the transaction date sits at fixed
 * offsets; everything else is tagged.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("85")]
    [Description("This message is used by an application to request Query Patron infomation application access in the library.It extend by Evdevan")]
    [TestCaseDefault("85<transaction date><institution id><读者证号><读者密码><身份证号码><操作方式>< Sequence Number 3><Checksum>CR")]
    [TestCasePopulated("")]
    public class QueryPatronInfo : Message
    {
        /// <summary>
        /// Offsets 2 to 19 are 18 characters directly after the two-character command, since
        /// requests carry no Ok status before the date.
        /// </summary>
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate; 
 
        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string InstitutionId; //机构ID

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string PatronIdentifier; //读者证

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string PatronPassword; //读者密码

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string PatronIDCard; //身份证号码

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public OperationType OperationType;          //操作类型
    }
}
