using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("18")]
    [Description("This message is sent in response to an Item information message.")]
    [TestCaseDefault(@"1801000119700101    010000AB|AJ|")]
    [TestCasePopulated(
        @"1813030919700101    010000ABitemIdentifier|AFscreenMessage|AGprintLine|AHdueDate|AJtitleIdentifier|APcurrentLocation|AQpermanentLocation|BGowner|BHGBP|BVfeeAmount|CF123456789|CHitemProperties|CJ19700101    010000|CK010|CM19700101    010000|")]
    [Serializable]
    public class ItemInformationResponse : Message
    {
        /// <summary>
        ///     Circulation Status, fixed length field of two characters. This field is mandatory, and allows an SC to interpret
        ///     the item’s status without having to interpret a human-readable message. Item security is not included in this
        ///     element.
        /// </summary>
        [PositionedField(Start = 2, End = 3)]
        public CirculationStatus CirculationStatus;

        /// <summary>
        ///     Security Marker, fixed length field of two characters. This field is mandatory, and denotes the alarm marker
        ///     status of the item, if any. For example, items in a plastic detector strip are security marked.
        /// </summary>
        [PositionedField(Start = 4, End = 5)]
        public SecurityMarker SecurityMarker;

        /// <summary>
        ///     Fee Type, fixed length field of two characters. This field is mandatory, and denotes the type of fee the item has
        ///     associated with it. Item security is not included in this element.
        /// </summary>
        [PositionedField(Start = 6, End = 7)]
        public FeeType FeeType;

        /// <summary>
        ///     The operation (service) requested by the client software is date/time stamped at the point where all of the data
        ///     required to begin the process is availableto the server software.
        /// </summary>
        [PositionedField(Start = 8, End = 25)]
        public DateTime TransactionDate;

        /// <summary>
        ///     The number of items this item is being held for. Optional field.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public int HoldQueueLength;

        /// <summary>
        ///     The day the item is due back, for those items currently charged out. Optional field.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string DueDate;

        /// <summary>
        ///     The day the item is recalled, for those items that are eligible for recall. Optional field.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public DateTime RecallDate;

        /// <summary>
        ///     The day the item is being held for, for items held by the local LS. Optional field.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public DateTime HoldPickupDate;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string ItemIdentifier;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string TitleIdentifier;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string ISBN;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string Index;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string Category;
        /// <summary>
        ///     出版社
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string Publisher;

        /// <summary>
        ///     作者
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string Author;

        /// <summary>
        ///     在哪里收藏
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string Owner;

        /// <summary>
        ///     排架位置
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string StoreLocation;

        /// <summary>
        ///     枚举， 英磅，美元，人民币
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string CurrencyType;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public decimal FeeAmount;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public MediaType MediaType;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string PermanentLocation;
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string CurrentLocation;
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string ItemProperties;
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string ScreenMessage;

        /// <summary>
        ///     Used by terminals/client software to display and/or print data that is meant to be provided to the patron in the
        ///     form of a literal receipt.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string PrintLine;

        /// <summary>
        ///     项目的索书号。 可选字段。
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string CallNumber;
    }
}
