/*
 * Describes the SIP status reply, command 98, through field attributes. At fixed offsets come six
 * Y/N flags, two three-digit counts, an 18-character date and time and a four-character version,
 * followed by tagged fields. Start and End count from the first character of the command and
 * include both ends, as the test cases line up. In the populated case, offsets 8 to 10 hold "123"
 * for TimeoutPeriod, and offsets 14 to 31 hold "19700101    010000".
 */
using System;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    using Common.Attributes;
    using Common.Fields;
    using Common.Types.Enumerations;
    using Common.Types.Flagfields;

    [Command("98")]
    [Description("This message is sent in response to a SS Status message.")]
    [TestCaseDefault("98NNNNNN00000019700101    0100002.00AO|BXNNNNNNNNNNNNNNNN|")]
    [TestCasePopulated("98YYYYYY12312319700101    0100001.00AFscreenMessage|AGprintLine|AMlibraryName|ANterminalLocation|AOinstitutionId|BXYYYYYYYYYYYYYYYY|")]
    public class ACSStatus : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public bool OnlineStatus;

        [PositionedField(Start = 3, End = 3)]
        public bool CheckInOk;

        [PositionedField(Start = 4, End = 4)]
        public bool CheckOutOk;

        [PositionedField(Start = 5, End = 5)]
        public bool ACSRenewalPolicy;

        [PositionedField(Start = 6, End = 6)]
        public bool StatusUpdateOk;

        [PositionedField(Start = 7, End = 7)]
        public bool OfflineOk;

        [PositionedField(Start = 8, End = 10)]
        public int TimeoutPeriod;

        [PositionedField(Start = 11, End = 13)]
        public int RetriesAllowed;

        [PositionedField(Start = 14, End = 31)]
        public DateTime DateTimeSync;

        [PositionedField(Start = 32, End = 35)]
        public ProtocolVersion ProtocolVersion;

        /// <summary>
        /// Declared with no policy argument, unlike the Variable strings below. In the default test
        /// case it is present but empty, as "AO|".
        /// </summary>
        [TaggedField()]

        public string InstitutionId;

        [TaggedField(FieldPolicy.Variable)]
        public string LibraryName;

        [TaggedField(FieldPolicy.Variable)]
        public string TerminalLocation;

        [TaggedField(FieldPolicy.Variable)]
        public string ScreenMessage;

        [TaggedField(FieldPolicy.Variable)]
        public string PrintLine;

        [TaggedField(FieldPolicy.Variable)]
        public string MACAddress;

        /// <summary>
        /// Created along with the message, so it is set before anything is decoded. Both test cases
        /// carry it as BX followed by a run of flags.
        /// </summary>
        [TaggedField()]
        public SupportedMessages SupportedMessages = new SupportedMessages();            
    }
}
