/*
 * Describes the request reporting a fee the patron has paid: the two-character command, an
 * 18-character timestamp, three fixed-width codes, then tagged fields each ending in a bar.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("37")]
    [Description("This message is used by an application to notify the library system that currency has been collected from the patron.")]
    [TestCaseDefault(@"3719700101    0100000100USDAA|AO|BV|")]
    [TestCasePopulated(@"3719700101    0100000902GBPAApatronIdentifier|ACterminalPassword|ADpatronPassword|AOinstitutionId|BKtransactionId|BVfeeAmount|CGfeeIdentifier|")]
    [Serializable]
    public class FeePaid : Message
    {
        /// <summary>
        /// The operation (service) requested by the client software is 
        /// date/time stamped at the point where all of the data required to
        /// begin the process is availableto the server software.
        /// </summary>
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;

        [PositionedField(Start = 20, End = 21,Policy = FieldPolicy.Mandatory)]
        public FeeType FeeType;

        /// <summary>
        /// Characters 22 to 23; the samples carry 00 and 02.
        /// </summary>
        [PositionedField(Start = 22, End = 23)]
        public PaymentType PaymentType;

        /// <summary>
        /// Three letters at 24 to 26, such as USD or GBP in the samples, so tagged data begins at
        /// character 27.
        /// </summary>
        [PositionedField(Start = 24, End = 26,Policy = FieldPolicy.Mandatory)]
        public CurrencyType CurrencyType;

        /// <summary>
        /// Held as text and sent under tag BV, which the default sample keeps even when empty.
        /// </summary>
        [TaggedField( Policy = FieldPolicy.Mandatory)]
        public string FeeAmount;

        [TaggedField]
        public string InstitutionId;

        [TaggedField( Policy = FieldPolicy.Mandatory)]
        public string PatronIdentifier;

        [TaggedField( Policy = FieldPolicy.Optional)]
        public string TerminalPassword;

        [TaggedField( Policy = FieldPolicy.Optional)]
        public string PatronPassword;

        [TaggedField]
        public string FeeIdentifier;

        /// <summary>
        /// Tag BK; like AC, AD and CG it is left out of the default sample.
        /// </summary>
        [TaggedField]
        public string TransactionId;
    }
}
