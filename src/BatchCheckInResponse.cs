/*
 * Declares the command-88 layout: Ok and three one-character flags at positions 2 to 5, an
 * 18-character transaction date at 6 to 23, then tagged fields. Only ItemIdentifier and
 * PermanentLocation carry the required policy; TitleIdentifier, PatronIdentifier and
 * ItemProperties are optional, and the rest use the bare attribute.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("88")]
    [Description("This message is used by an application to response batch check out application access in the library.It extend by Interlib")]
    [TestCaseDefault("88<ok><resensitize><magnetic media><alert><transaction date><institution id><itemidentifier><permanent location><title identifier><sort bin><patron identifier><media type><itemproperties><screen message><print line>")]
    [TestCasePopulated("")]
    public class BatchCheckInResponse : Message
    {
        /// <summary>
        ///     ok
        /// </summary>
        /// <remarks>
        ///     0 - error occurred while checking item in 1 - check item in successful
        /// </remarks>
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;

        /// <summary>
        /// Each flag takes exactly one character, so positions 3, 4 and 5 hold Resensitize,
        /// MagneticMedia and Alert in that order; here MagneticMedia is a plain bool, unlike the
        /// command-10 message, where the same slot is a MagneticMedia enumeration.
        /// </summary>
        [PositionedField(Start = 3, End = 3)] public bool Resensitize;
        [PositionedField(Start = 4, End = 4)] public bool MagneticMedia;
        [PositionedField(Start = 5, End = 5)] public bool Alert;

        /// <summary>
        /// The date begins at 6 because the command code fills positions 0 and 1 and the
        /// single-character fields fill 2 through 5.
        /// </summary>
        [PositionedField(Start = 6, End = 23)] public DateTime TransactionDate;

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
        [TaggedField] public MediaType MediaType;

        [TaggedField(FieldPolicy.OPTIONAL)] public string ItemProperties;

        [TaggedField] public string ScreenMessage;

        [TaggedField] public string PrintLine;
    }
}
