/*
 * The class is the command 29 request to renew one item: fixed flags and dates come first, then
 * tagged fields. The populated test case shows the order: "29", ThirdPartyAllowed "Y", NoBlock
 * "Y", the transaction date at offsets 4 to 21 and the no-block due date at 22 to 39. Tagged
 * values such as AApatronIdentifier| follow.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("29")]
    [Description("This message is used by an application to renew an item.")]
    [TestCaseDefault("29NN19700101    010000                  AA|AO|")]
    [TestCasePopulated("29YY19700101    01000019700101    010000AApatronIdentifier|ABitemIdentifier|ACterminalPassword|ADpatronPassword|AJtitleIdentifier|AOinstitutionId|BOY|CHitemProperties|")]
    public class Renew : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public bool ThirdPartyAllowed;

        [PositionedField(Start = 3, End = 3)]
        public bool NoBlock;

        [PositionedField(Start = 4, End = 21)]
        public DateTime TransactionDate;

        /// <summary>
        /// In the default test case this slot is 18 spaces, so an unset due date still fills
        /// offsets 22 to 39. That keeps the tagged fields after it in place.
        /// </summary>
        [PositionedField(Start = 22, End = 39)]
        public DateTime NbDueDate;

        [TaggedField]
        public string InstitutionId;

        /// <summary>
        /// The default test case carries an empty AA| and AO|, while the item, title and password
        /// fields are left out entirely.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string PatronIdentifier;

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string PatronPassword;

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string ItemIdentifier;

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string TitleIdentifier;

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string TerminalPassword;

        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string ItemProperties;

        [TaggedField]
        public bool FeeAcknowledged;

        /// <summary>
        /// MACAddress and LoginUserId appear in neither test case string, so the test strings do
        /// not cover them.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string MACAddress;

        [TaggedField(Policy=FieldPolicy.SpaceHolder)]
        public string LoginUserId;
    }
}
