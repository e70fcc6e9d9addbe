/*
 * Declares the command-10 layout: Ok, Resensitize, MagneticMedia and Alert as one-character fields
 * at 2 to 5, the 18-character date at 6 to 23, then tagged fields. The test strings show the fixed
 * part in that order: "100NUN19700101    010000" gives Ok 0, Resensitize N, MagneticMedia U, Alert
 * N, then the date.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("10")]
    [TestCaseDefault("100NUN19700101    010000AB|AO|AQ|")]
    [TestCasePopulated("101YYY19700101    010000AApatronIdentifier|ABitemIdentifier|AFscreenMessage|AGprintLine|AJtitleIdentifier|AOinstitutionId|AQpermanentLocation|CHitemProperties|CK010|CLsortBin|")]
    public class CheckInResponse : Message
    {
        /// <summary>
        ///     ok
        /// </summary>
        /// <remarks>
        ///     0 - error occurred while checking item in 1 - check item in successful
        /// </remarks>
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;

        [PositionedField(Start = 3, End = 3)] public bool Resensitize;
        /// <summary>
        /// MagneticMedia is an enumeration here, so its single character maps to one of that
        /// enumeration's values; the test strings use both U and Y in this slot.
        /// </summary>
        [PositionedField(Start = 4, End = 4)] public MagneticMedia MagneticMedia;
        [PositionedField(Start = 5, End = 5)] public bool Alert;

        [PositionedField(Start = 6, End = 23)] public DateTime TransactionDate;

        /// <summary>
        /// The default test string carries empty AB, AO and AQ tags, the SIP2 tags for item,
        /// institution and permanent location, in line with ItemIdentifier and PermanentLocation
        /// being required.
        /// </summary>
        [TaggedField] public string InstitutionId;
        [TaggedField(FieldPolicy.REQUIRED)] public string ItemIdentifier;

        [TaggedField(FieldPolicy.REQUIRED)] public string PermanentLocation;
        [TaggedField(FieldPolicy.OPTIONAL)] public string TitleIdentifier;

        /// <summary>
        ///     分拣号
        /// </summary>
        [TaggedField] public string SortBin;

        [TaggedField(FieldPolicy.OPTIONAL)] public string PatronIdentifier;

        /// <summary>
        ///     读者类型代码，具体在MediaType中描述
        /// </summary>
        [TaggedField]
        public MediaType MediaType;

        [TaggedField(FieldPolicy.OPTIONAL)] public string ItemProperties;

        [TaggedField(FieldPolicy.OPTIONAL)] public string CallNumber;

        [TaggedField] public string ScreenMessage;

        [TaggedField] public string PrintLine;
    }
}
