using System;
using System.Diagnostics.CodeAnalysis;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("60")]
    [Description("This message is sent in response to a Fee Paid message.")]
    [TestCaseDefault(@"60120120606    193852AO|AA350010008144|JK201206061938520150279|")]
    [TestCasePopulated(@"60120120606    193852AO|AA350010008144|JK201206061938520150279|AF办理新证(押金等办证费用缴纳)成功!|AG办理新证(押金等办证费用缴纳)成功!")]
    [Serializable]
    public class FeeDepositResponse : Message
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
