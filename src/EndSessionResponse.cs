using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("36")]
    [Description("This message is sent in response to an End Session message.")]
    [TestCaseDefault("36N19700101    010000AA|AO|")]
    [TestCasePopulated("36Y19700101    010000AApatronIdentifier|AFscreenMessage|AGprintLine|AOinstitutionId|")]
    [Serializable]
    public class EndSessionResponse : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public bool EndSession;

        /// <summary>
        ///     The operation (service) requested by the client software is date/time stamped at the point where all of the data
        ///     required to begin the process is availableto the server software.
        /// </summary>
        [PositionedField(Start = 3, End = 20)]
        public DateTime TransactionDate;

        [TaggedField]
        public string InstitutionId;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string PatronIdentifier;

        [TaggedField]
        public string ScreenMessage;

        /// <summary>
        ///     Used by terminals/client software to display and/or print data that is meant to be provided to the patron in the
        ///     form of a literal receipt.
        /// </summary>
        [TaggedField]
        public string PrintLine;
    }
}
