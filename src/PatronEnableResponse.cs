/*
 * Defines the command 26 reply to a patron enable request. Fourteen status flags, a
 * three-character language code and an 18-character date sit at fixed positions, followed by
 * tagged fields. The constructor fills the flag field, so a freshly built reply never holds a null
 * there.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Flagfields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    /// <summary>
    /// This message is sent in response to a Patron Enable message
    /// </summary>
    [Command("26")]
    [Description("This message is sent in response to a Patron Enable message.")]
    [TestCaseDefault("26              00019700101    010000AA|AE|AO|")]
    [TestCasePopulated("26YYYYYYYYYYYYYY02719700101    010000AApatronIdentifier|AEpersonalName|AFscreenMessage|AGprintLine|AOinstitutionId|BLY|CQY|")]
    public class PatronEnableResponse:Message
    {
        /// <summary>
        /// Positions 2 to 15 hold fourteen flag characters; the populated test case sets all of
        /// them to Y, and the default leaves them blank.
        /// </summary>
        [PositionedField(Start = 2, End = 15)]
        public ZALRIZA.Library.Circulation.Common.Types.Flagfields.PatronStatus PatronStatus;
        /// <summary>
        /// Positions 16 to 18 carry the language code, 000 in the default test case and 027 in the
        /// populated one.
        /// </summary>
        [PositionedField(Start=16,End=18)]
        public Language Language;
        [PositionedField(Start=19,End=36)]
        public DateTime TransactionDate;
        [TaggedField]
        public string InstitutionId;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronIdentifier;
        [TaggedField]
        public string PersonalName;
        [TaggedField]
        public bool ValidPatronPassword;
        [TaggedField]
        public string ScreenMessage;
        [TaggedField]
        public string PrintLine;
        [TaggedField]
        public bool ValidPatron;

        public PatronEnableResponse()
        {
            PatronStatus = new ZALRIZA.Library.Circulation.Common.Types.Flagfields.PatronStatus();
        }
    }
}
