/*
 * Declares the command-12 layout: Ok, RenewalOk, MagneticMedia and Desensitize as one-character
 * fields at 2 to 5, the 18-character transaction date at 6 to 23, then tagged patron, item, title,
 * due date, fee, media type and display fields. The populated test string "121YYY19700101
 * 010000" shows Ok 1 and the three following fields as Y, in that order, before the date.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("12")]
    [Description("This message is sent in response to a Checkout message")]
    [TestCaseDefault("120NUN19700101    010000AA|AB|AH|AJ|AO|")]
    [TestCasePopulated("121YYY19700101    010000AApatronIdentifier|ABitemIdentifier|AFscreenMessage|AGprintLine|AHdueDate|AJtitleIdentifier|AOinstitutionId|BHGBP|BKtransactionId|BT09|BVfeeAmount|CHitemProperties|CIY|CK010|")]
    public class CheckOutResponse : Message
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
        ///     续借标识
        /// </summary>
        [PositionedField(Start = 3, End = 3)]
        public bool RenewalOk;

        /// <summary>
        ///     磁条图书/芯片指示器
        /// </summary>
        [PositionedField(Start = 4, End = 4)]
        public MagneticMedia MagneticMedia;

        /// <summary>
        ///     通过抗干扰仪消磁标识必须选<True/>
        /// </summary>
        [PositionedField(Start = 5, End = 5)]
        public bool Desensitize;

        /// <summary>
        /// The date starts at 6 because the command code takes 0 to 1 and the four single-character
        /// fields take 2 to 5; 23 − 6 + 1 = 18 characters.
        /// </summary>
        [PositionedField(Start = 6, End = 23)] public DateTime TransactionDate;

        [TaggedField] public string InstitutionId;
        [TaggedField(FieldPolicy.REQUIRED)] public string PatronIdentifier;
        [TaggedField(FieldPolicy.REQUIRED)] public string ItemIdentifier;

        /// <summary>
        ///     MARC 245a(Title)
        /// </summary>
        [TaggedField(FieldPolicy.REQUIRED)]
        public string TitleIdentifier;

        /// <summary>
        ///     YYYYMMDDZZZZHHMMSS
        /// </summary>
        [TaggedField(FieldPolicy.REQUIRED)] public string DueDate;

        [TaggedField(FieldPolicy.OPTIONAL)] public FeeType FeeType;

        /// <summary>
        ///     与抗干扰仪的交互
        /// </summary>
        [TaggedField] public bool SecurityInhibit;

        /// <summary>
        /// CurrencyType is a plain string here, holding the code as text, such as the three-letter
        /// value in the populated test string, rather than the enumeration used by the command-90
        /// message.
        /// </summary>
        [TaggedField(FieldPolicy.OPTIONAL)] public string CurrencyType;
        [TaggedField(FieldPolicy.OPTIONAL)] public decimal FeeAmount;

        /// <summary>
        ///     读者类型代码，具体在MediaType中描述
        /// </summary>
        [TaggedField] public MediaType MediaType;

        [TaggedField(FieldPolicy.OPTIONAL)] public string ItemProperties;
        /// <summary>
        /// TransactionId, ScreenMessage and PrintLine use the bare attribute; the populated test
        /// string fills their BK, AF and AG tags, while the default string leaves all three out.
        /// </summary>
        [TaggedField] public string TransactionId;

        [TaggedField] public string ScreenMessage;

        [TaggedField] public string PrintLine;
    }
}
