using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Exceptions;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{

    [Command("59")]
    [Description("This message is used by an application to notify the library system that currency has been collected from the patron.")]
    [TestCaseDefault(
        @"5920120607    130115|AOMS|XTMS001|JD30|AA350010008144|AY0AZF1AA")]
    [TestCasePopulated(
        @"5920120606    193911|AOMS|XTMS001|JD30|AA350010008144|AY1AZF19D")]
    [Serializable]
    public class FeeDeposit : Message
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

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string PatronType;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public decimal RegisterFeeTotal;

        /// <summary>
        ///     MAC  地址，用于认证终端设备
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string MACAddress;
    }
}
