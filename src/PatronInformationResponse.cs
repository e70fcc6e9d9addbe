/*
 * Defines the command 64 reply with a patron's account picture. Fixed positions carry status
 * flags, language, date and six four-character item counts. Tagged fields then carry limits,
 * validity, fees, contact details, messages and six item lists. The counts sit at the head, while
 * the matching lists are tagged later in the message.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Types.Flagfields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("64")]
    [Description("This message is sent in response to a Patron Information message")]
    [TestCaseDefault("64              00019700101    010000                        AA|AE|AO|")]
    [TestCasePopulated("64YYYYYYYYYYYYYY02719700101    010000123412341234123412341234AApatronIdentifier|AEpersonalName|AFscreenMessage|AGprintLine|AOinstitutionId|ASholdItems1|ASholdItems2|AToverdueItems1|AToverdueItems2|AUchargedItems1|AUchargedItems2|AVfineItems1|AVfineItems2|BDhomeAddress|BEemailAddress|BFhomePhoneNumber|BHGBP|BLY|BUrecallItems1|BUrecallItems2|BVfeeAmount|BZ1234|CA1234|CB1234|CCfeeLimit|CDunavailableHoldItems1|CDunavailableHoldItems2|CQY|")]
    public class PatronInformationResponse:Message
    {
        /// <summary>
        /// The fourteen flag characters are held here as a plain string, not the flag type used by
        /// the status and enable replies.
        /// </summary>
        [PositionedField(Start = 2, End = 15)]
        public string PatronStatus;
        [PositionedField(Start = 16, End = 18)]
        public Language Language;
        [PositionedField(Start = 19, End = 36)]
        public DateTime TransactionDate;
        /// <summary>
        /// Each count takes four characters, from 37 through 60; the populated test case reads 1234
        /// in every slot, and the default leaves all 24 characters blank.
        /// </summary>
        [PositionedField(Start=37,End=40)]
        public int HoldItemsCount;
        [PositionedField(Start=41,End=44)]
        public int OverdueItemsCount;
        [PositionedField(Start=45,End=48)]
        public int ChargedItemsCount;
        [PositionedField(Start=49,End=52)]
        public int FineItemsCount;
        [PositionedField(Start=53,End=56)]
        public int RecallItemsCount;
        [PositionedField(Start=57,End=60)]
        public int UnavailableHoldsCount;
        [TaggedField]
        public string InstitutionId;
        [TaggedField(FieldPolicy.MustExisted)]
        public string PatronIdentifier;
        [TaggedField]
        public string PersonalName;
        /// <summary>
        /// The limits are integers; the populated test case gives 1234 under BZ, CA and CB.
        /// </summary>
        [TaggedField]
        public int HoldItemsLimit;
        [TaggedField]
        public int OverdueItemsLimit;
        [TaggedField]
        public int ChargedItemsLimit;
        [TaggedField]
        public bool ValidPatron;
        [TaggedField]
        public bool ValidPatronPassword;
        /// <summary>
        /// CurrencyType and FeeAmount are the only Optional fields here; the populated test case
        /// shows BH carrying GBP.
        /// </summary>
        [TaggedField(FieldPolicy.Optional)]
        public CurrencyType CurrencyType;
        [TaggedField(FieldPolicy.Optional)]
        public string FeeAmount;
        [TaggedField]
        public string FeeLimit;
        /// <summary>
        /// Each array takes one tagged entry per element: the populated test case sends
        /// ASholdItems1 and ASholdItems2 as two separate AS fields.
        /// </summary>
        [TaggedField]
        public string[] HoldItems;
        [TaggedField]
        public string[] OverdueItems;
        [TaggedField]
        public string[] ChargedItems;
        [TaggedField]
        public string[] FineItems;
        [TaggedField]
        public string[] RecallItems;
        [TaggedField]
        public string[] UnavailableHoldItems;
        [TaggedField]
        public string HomeAddress;
        [TaggedField]
        public string EmailAddress;
        [TaggedField]
        public string HomePhoneNumber;
        [TaggedField]
        public string ScreenMessage;
        [TaggedField]
        public string PrintLine;

    }
}
