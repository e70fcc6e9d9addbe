/*
 * Declares the command-89 layout with the same field names, types and positions as the command-88
 * message: Ok and three one-character flags at 2 to 5, an 18-character date at 6 to 23, then
 * tagged item, location, patron and display fields. Only ItemIdentifier and PermanentLocation are
 * marked required.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("89")]
    [Description("This message is used by an application to request batch check out application access in the library.It extend by Interlib")]
    [TestCaseDefault("89<SC renewal policy><no block><transaction date><nb due date><institution id><patron identifier><item identifier><terminal password><patron password><item properties><fee acknowledged><cancel>")]
    [TestCasePopulated("")]
    public class BatchCheckOut : Message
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
        [PositionedField(Start = 4, End = 4)] public bool MagneticMedia;
        [PositionedField(Start = 5, End = 5)] public bool Alert;

        /// <summary>
        /// 23 − 6 + 1 = 18 characters, matching the fixed-width YYYYMMDDZZZZHHMMSS form noted on
        /// DueDate in the command-12 message.
        /// </summary>
        [PositionedField(Start = 6, End = 23)] public DateTime TransactionDate;

        /// <summary>
        /// InstitutionId uses the bare TaggedField attribute, unlike the explicit REQUIRED and
        /// OPTIONAL policies on the fields next to it, so its policy is whatever the attribute
        /// gives by default.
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
        [TaggedField] public MediaType MediaType;

        [TaggedField(FieldPolicy.OPTIONAL)] public string ItemProperties;

        [TaggedField] public string ScreenMessage;

        [TaggedField] public string PrintLine;
    }
}
