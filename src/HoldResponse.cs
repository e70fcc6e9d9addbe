using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Exceptions;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    
    [Command("16")]
    [Description("This message is sent in response to a Hold message.")]
    [TestCaseDefault(@"160N19700101    010000AA|AO|")]
    [TestCasePopulated(
        @"161Y19700101    010000AApatronIdentifier|ABitemIdentifier|AFscreenMessage|AGprintLine|AJtitleIdentifier|AOinstitutionId|BR123456789|BSpickupLocation|BW19700101    010000|")]
    [Serializable]
    public class HoldResponse : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;

        [PositionedField(Start = 3, End = 3)] public bool Available;

        /// <summary>
        ///     The operation (service) requested by the client software is date/time stamped at the point where all of the data
        ///     required to begin the process is availableto the server software.
        /// </summary>
        [PositionedField(Start = 4, End = 21)]
        public DateTime TransactionDate;

        /// <summary>
        ///     Expiration date. Used to specify the expiration date for the hold.
        /// </summary>
        [TaggedField]
        public DateTime ExpirationDate;
        [TaggedField]
        public int QueuePosition;

        /// <summary>
        ///     Pickup location. Used to define where the item should be picked up
        /// </summary>
        [TaggedField]
        public string PickupLocation;

        [TaggedField]
        public string InstitutionId;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string PatronIdentifier;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string ItemIdentifier;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string TitleIdentifier;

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
