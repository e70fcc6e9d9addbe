/*
 * Defines the command 63 request for patron details. A language code, an 18-character date and a
 * ten-character summary sit at fixed positions. Tagged fields then identify the patron and can set
 * an item range.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Flagfields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("63")]
    [Description("This message is used by an application to request information relating to the library patron.")]
    [TestCaseDefault("6300019700101    010000          AA|AO|")]
    [TestCasePopulated("6302719700101    010000      Y   AApatronIdentifier|ACterminalPassword|ADpatronPassword|AOinstitutionId|BP123456789|BQ123456789|")]
    public class PatronInformation : Message
    {
        [PositionedField(Start = 2, End = 4)]
        public Language Language;
        [PositionedField(Start = 5, End = 22)]
        public DateTime TransactionDate;
        /// <summary>
        /// Positions 23 to 32 are ten summary characters, initialised here so the field is never
        /// null; the populated test case puts a single Y in the seventh of them.
        /// </summary>
        [PositionedField(Start = 23, End = 32)]
        public Summary Summary = new Summary();
        [TaggedField]
        public string InstitutionId;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronIdentifier;
        [TaggedField(FieldPolicy.Optional)]
        public string TerminalPassword;
        [TaggedField(FieldPolicy.Optional)]
        public string PatronPassword;
        /// <summary>
        /// StartItem and EndItem travel as BP and BQ in the populated test case, both holding
        /// 123456789 there.
        /// </summary>
        [TaggedField(FieldPolicy.Optional)]
        public int StartItem;
        [TaggedField(FieldPolicy.Optional)]
        public int EndItem;
        [TaggedField(FieldPolicy.Optional)]
        public string MACAddress;
        [TaggedField(FieldPolicy.Optional)]
        public string LoginUserId;
    }
}
