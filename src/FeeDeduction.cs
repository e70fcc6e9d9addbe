using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Exceptions;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{

    [Command("55")]
    [Description("This message is used by an application to request Fee Deduction.It extend by Interlib")]
    [TestCaseDefault("55<transaction date><institution id><读者证号><欠费记录ID><扣费金额><操作方式>< Sequence Number 3>< Checksum >CR")]
    [TestCasePopulated("")]
    [Serializable]
    public class FeeDeduction : Message
    {
        /// <summary>
        ///     The operation (service) requested by the client software is date/time stamped at the point where all of the data
        ///     required to begin the process is availableto the server software.
        /// </summary>
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string InstitutionId;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string PatronIdentifier;
        /// <summary>
        ///     Arrear identifier
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string ArrearRecordsIDs;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public decimal ArrearAmount;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public OperationType OperationType;

        /// <summary>
        ///     MAC  地址，用于认证终端设备
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string MACAddress;
    }
}
