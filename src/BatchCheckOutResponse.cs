/*
 * Declares the command-90 layout: Ok plus RenewalOk, MagneticMedia and Desensitize as
 * one-character flags at 2 to 5, the 18-character transaction date at 6 to 23, then tagged fields
 * for patron, item, title, due date, fee details, media type and display text. PatronIdentifier,
 * ItemIdentifier, TitleIdentifier and DueDate are marked required.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("90")]
    [Description("This message is used by an application to response batch check out application access in the library.It extend by Interlib")]
    [TestCaseDefault("90<ok><renewal ok><magnetic media><desensitize><transaction date><institution id><patron identifier><item identifier><title identifier><due date><fee type><security inhibit><currency type><fee amount><media type><item properties><transaction id><screen message><print line>")]
    [TestCasePopulated("")]
    public class BatchCheckOutResponse : Message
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
        /// Positions 3, 4 and 5 carry different fields from the command-88 and command-89 messages:
        /// here they hold RenewalOk, MagneticMedia and Desensitize.
        /// </summary>
        [PositionedField(Start = 3, End = 3)] public bool RenewalOk;
        [PositionedField(Start = 4, End = 4)] public bool MagneticMedia;
        [PositionedField(Start = 5, End = 5)] public bool Desensitize;

        [PositionedField(Start = 6, End = 23)] public DateTime TransactionDate;

        [TaggedField] public string InstitutionId;
        [TaggedField(FieldPolicy.REQUIRED)] public string PatronIdentifier;
        [TaggedField(FieldPolicy.REQUIRED)] public string ItemIdentifier;

        /// <summary>
        ///     marc245a
        /// </summary>
        [TaggedField(FieldPolicy.REQUIRED)] public string TitleIdentifier;

        /// <summary>
        /// DueDate is typed string, not DateTime like TransactionDate, so it holds the text of its
        /// tag rather than a date value.
        /// </summary>
        [TaggedField(FieldPolicy.REQUIRED)] public string DueDate;

        [TaggedField(FieldPolicy.OPTIONAL)] public FeeType FeeType;

        /// <summary>
        ///     与抗干扰仪的交互
        /// </summary>
        [TaggedField] public bool SecurityInhibit;

        /// <summary>
        /// CurrencyType is an enumeration here, whereas the command-12 message declares the same
        /// field as a string; both it and FeeAmount are optional.
        /// </summary>
        [TaggedField(FieldPolicy.OPTIONAL)] public CurrencyType CurrencyType;
        [TaggedField(FieldPolicy.OPTIONAL)] public decimal FeeAmount;

        /// <summary>
        ///     读者类型代码，具体在MediaType中描述
        /// </summary>
        [TaggedField] public MediaType MediaType;

        [TaggedField(FieldPolicy.OPTIONAL)] public string ItemProperties;
        [TaggedField] public string TransactionId;

        [TaggedField] public string ScreenMessage;

        [TaggedField] public string PrintLine;
    }
}
