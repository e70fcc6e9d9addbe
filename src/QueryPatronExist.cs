/*
 * Defines command 91, a request asking whether a patron exists. It carries an 18-character date at
 * positions 2 to 19, followed by tagged fields identifying the patron.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("91")]
    [Description("This message is used by an application to request  Is Patron exist")]
    [TestCasePopulated("91<transaction date><institution id><读者证号><身份证号><验证方式><Sequence Number 3>< Checksum >CR")]
    public class QueryPatronExist : Message
    {
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;
        /// <summary>
        /// Only PatronIdentifier and OperationType are marked MustExisted; InstitutionId,
        /// PatronIDCard, ZhengJianHao and MACAddress are all Optional.
        /// </summary>
        [TaggedField(FieldPolicy.Optional)]
        public string InstitutionId;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronIdentifier;
        [TaggedField(FieldPolicy.Optional)]
        public string PatronIDCard;
        [TaggedField(FieldPolicy.Optional)]
        public string ZhengJianHao;
        [TaggedField(FieldPolicy.MustExisted)]
        public OperationType OperationType;
        [TaggedField(FieldPolicy.Optional)]
        public string MACAddress;
    }
}
