/*
 * The class is the command 30 reply to Renew. Four one-character flags sit at offsets 2 to 5 and
 * the date at 6 to 23. Tagged patron, item, due date, fee, media and message fields follow.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("30")]
    [Description("This message is sent in response to a Renew message.")]
    [TestCaseDefault("300NUN19700101    010000AA|AB|AH|AJ|AO|")]
    [TestCasePopulated("301YYY19700101    010000AApatronIdentifier|ABitemIdentifier|AFscreenMessage|AGprintLine|AHdueDate|AJtitleIdentifier|AOinstitutionId|BHGBP|BKtransactionId|BT09|BVfeeAmount|CHitemProperties|CIY|CK010|")]
    public class RenewResponse : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;

        /// <summary>
        /// In the populated case "301YYY" gives Ok 1, RenewalOk Y, MagneticMedia Y and Desensitize
        /// Y. The default "300NUN" gives 0, N, U and N.
        /// </summary>
        [PositionedField(Start = 3, End = 3)]
        public bool RenewalOk;

        /// <summary>
        /// MagneticMedia is an enumeration, not a bool like its neighbours, and the default test
        /// case puts U in this slot.
        /// </summary>
        [PositionedField(Start = 4, End = 4)]
        public MagneticMedia MagneticMedia;

        [PositionedField(Start = 5, End = 5)]
        public bool Desensitize;

        [PositionedField(Start = 6, End = 23)]
        public DateTime TransactionDate;

        [TaggedField]
        public string InstitutionId;

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string PatronIdentifier;

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string ItemIdentifier;

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string TitleIdentifier;

        /// <summary>
        /// DueDate is a plain string, not DateTime like TransactionDate; the populated case shows
        /// it as AHdueDate.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string DueDate;

        /// <summary>
        /// In the populated test case the fee type appears as BT09, the currency as BHGBP and the
        /// amount behind BV.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public FeeType FeeType;

        [TaggedField]
        public bool SecurityInhibit;

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string CurrencyType;

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public decimal FeeAmount;

        [TaggedField]
        public MediaType MediaType;

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string ItemProperties;

        [TaggedField]
        public string TransactionId;

        [TaggedField]
        public string ScreenMessage;

        [TaggedField]
        public string PrintLine;
    }
}
