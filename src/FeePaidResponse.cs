using System;
using System.Diagnostics.CodeAnalysis;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("38")]
    [Description("This message is sent in response to a Fee Paid message.")]
    [TestCaseDefault(@"38N19700101    010000AA|AO|")]
    [TestCasePopulated(@"38Y19700101    010000AApatronIdentifier|AFscreenMessage|AGprintLine|AOinstitutionId|BKtransactionId|")]
    [Serializable]
    public class FeePaidResponse : Message
    {
        /// <summary>
        ///     FALSE (meaning false) means the message was invalid or out of sequence. The LS should respond like it would when
        ///     getting a checksum failure, [See NewSunSITP Specification Part 3.4 General net Information and Message Formats
        ///     Inner net Messages Communications problems], but may choose to ignore. Even when returned as a false, the client
        ///     software should print receipt or accept the fine from patron.
        /// </summary>
        [PositionedField(Start = 2, End = 2)]
        public bool PaymentAccepted;

        /// <summary>
        ///     The operation (service) requested by the client software is date/time stamped at the point where all of the data
        ///     required to begin the process is availableto the server software.
        /// </summary>
        [PositionedField(Start = 3, End = 20)]
        public DateTime TransactionDate;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string InstitutionId;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string PatronIdentifier;
        /// <summary>
        ///     THE UNIQUE FINANCEIAL TRANSACTION IDENTIFIER ERCEIVED IN THE FEE PAID REQUEST.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string TransactionId;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string ScreenMessage;

        /// <summary>
        ///     Used by terminals/client software to display and/or print data that is meant to be provided to the patron in the
        ///     form of a literal receipt.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string PrintLine;
    }
}
