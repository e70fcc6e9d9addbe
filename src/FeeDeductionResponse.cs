using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Exceptions;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{

    [Command("56")]
    [Description("This message is used by an application to response FeeDeduction.It extend by Interlib")]
    [TestCaseDefault("56<ok><transaction date><institution id><读者证号><transaction id><screen message>CR")]
    [TestCasePopulated("")]
    [Serializable]
    public class FeeDeductionResponse : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;

        /// <summary>
        ///     The operation (service) requested by the client software is date/time stamped at the point where all of the data
        ///     required to begin the process is availableto the server software.
        /// </summary>
        [PositionedField(Start = 3, End = 20)]
        public DateTime TransactionDate;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string InstitutionId;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string PatronIdentifier;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string FinanceSerialNumber;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string ScreenMessage;

    }
}
