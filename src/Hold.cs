using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Exceptions;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    
    [Command("15")]
    [Description(
        "This message is used by an application to create, modify, or delete a hold. Either or both of the item identifier (AB) and title identifier (AJ) fields must be present for the message to be useful." +
        "This message is used by an application to create, modify, or delete a hold. Either or both of the item identifier (AB) and title identifier (AJ) fields must be present for the message to be useful.")]
    [TestCaseDefault(@"15*19700101    010000AA|AO|")]
    [TestCasePopulated(
        @"15-19700101    010000AApatronIdentifier|ABitemIdentifier|ACterminalPassword|ADpatronPassword|AJtitleIdentifier|AOinstitutionId|BOY|BSpickupLocation|BW19700101    010000|BY4|")]
    [Serializable]
    public class Hold : Message
    {
        [PositionedField(Start = 2, End = 2)] public HoldMode HoldMode;

        /// <summary>
        ///     The operation (service) requested by the client software is date/time stamped at the point where all of the data
        ///     required to begin the process is availableto the server software.
        /// </summary>
        [PositionedField(Start = 3, End = 20)]
        public DateTime TransactionDate;

        /// <summary>
        ///     Expiration date. Used to specify the expiration date for the hold.
        ///     if BS(Pickup Location) is specified, this must point to the item library, otherwise, if the user ask till this
        ///     book for be arrived
        /// </summary>
        [TaggedField]
        public DateTime ExpirationDate;

        /// <summary>
        ///     Pickup location. Used to define where the item should be picked up
        /// </summary>
        [TaggedField]
        public string PickupLocation;

        /// <summary>
        ///     transfer type
        /// </summary>
        [TaggedField]
        public HoldType HoldType;

        /// <summary>
        ///     中心编码
        /// </summary>
        [TaggedField]
        public string InstitutionId;

        /// <summary>
        ///     证件号码
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string PatronIdentifier;

        /// <summary>
        ///     读者密码
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string PatronPassword;

        /// <summary>
        ///     标识串
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string ItemIdentifier;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string TitleIdentifier;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string TerminalPassword;

        /// <summary>
        ///     Indicates that Patron accepted the Fee Amount in Item Information
        /// </summary>
        [TaggedField]
        public bool FeeAcknowledged;
    }
}
