/*
 * Gives Message the two-letter tag of each tagged field, looked up by the field's name, and the
 * set of tags sent even when empty. When encoding, Message sorts a message's tagged fields by
 * these tags in ordinal order. When decoding, it builds a map from tag back to field. Either way,
 * a tagged field whose name is missing here throws KeyNotFoundException. RequiredByDefault counts
 * only for fields whose TaggedField attribute names no policy (see Message.IsRequired). Two tagged
 * fields of one class that share a tag make decoding throw, since ToDictionary refuses duplicate
 * keys.
 */
using System.Collections.Generic;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    /// <summary>
    /// The tag of each tagged field, by the field's name, and the tags that a field naming no
    /// policy must always send.
    /// </summary>
    internal static class FieldTags
    {
        /// <summary>
        /// Sent even when empty by a plain [TaggedField]; every other tag is then optional.
        /// </summary>
        internal static readonly HashSet<string> RequiredByDefault = new HashSet<string>
        {
            "AO", "AA", "AE", "AL", "CN", "CO", "BX",
        };

        /// <summary>
        /// Each name maps to its own tag, and no two names share one. Names are matched exactly,
        /// case included. The ordinal order of these tags is the order on the wire: a message with
        /// InstitutionId, ItemIdentifier and PatronIdentifier is written AA, AB, AO. Extension tags
        /// such as XT or ZA follow all of those and come ahead of the AY and AZ error detection.
        /// Adding a name that is already present throws when the class is first used, because the
        /// initializer calls Add.
        /// </summary>
        internal static readonly Dictionary<string, string> ByName = new Dictionary<string, string>
        {
            // SIP2's own tags.
            { "PatronIdentifier", "AA" },
            { "ItemIdentifier", "AB" },
            { "TerminalPassword", "AC" },
            { "PatronPassword", "AD" },
            { "PersonalName", "AE" },
            { "ScreenMessage", "AF" },
            { "PrintLine", "AG" },
            { "DueDate", "AH" },
            { "TitleIdentifier", "AJ" },
            { "BlockedCardMessage", "AL" },
            { "LibraryName", "AM" },
            { "TerminalLocation", "AN" },
            { "InstitutionId", "AO" },
            { "CurrentLocation", "AP" },
            { "PermanentLocation", "AQ" },
            { "HoldItems", "AS" },
            { "OverdueItems", "AT" },
            { "ChargedItems", "AU" },
            { "FineItems", "AV" },
            { "HomeAddress", "BD" },
            { "EmailAddress", "BE" },
            { "HomePhoneNumber", "BF" },
            { "Owner", "BG" },
            { "CurrencyType", "BH" },
            { "Cancel", "BI" },
            { "TransactionId", "BK" },
            { "ValidPatron", "BL" },
            { "FeeAcknowledged", "BO" },
            { "StartItem", "BP" },
            { "EndItem", "BQ" },
            { "QueuePosition", "BR" },
            { "PickupLocation", "BS" },
            { "FeeType", "BT" },
            { "RecallItems", "BU" },
            { "FeeAmount", "BV" },
            { "ExpirationDate", "BW" },
            { "SupportedMessages", "BX" },
            { "HoldType", "BY" },
            { "HoldItemsLimit", "BZ" },
            { "OverdueItemsLimit", "CA" },
            { "ChargedItemsLimit", "CB" },
            { "FeeLimit", "CC" },
            { "UnavailableHoldItems", "CD" },
            { "HoldQueueLength", "CF" },
            { "FeeIdentifier", "CG" },
            { "ItemProperties", "CH" },
            { "SecurityInhibit", "CI" },
            { "RecallDate", "CJ" },
            { "MediaType", "CK" },
            { "SortBin", "CL" },
            { "HoldPickupDate", "CM" },
            { "LoginUserId", "CN" },
            { "LoginPassword", "CO" },
            { "LocationCode", "CP" },
            { "ValidPatronPassword", "CQ" },
            { "CallNumber", "CS" },
            // Extension tags that the samples show.
            { "PatronType", "XT" },
            { "RegisterFeeTotal", "JD" },
            { "FinanceSerialNumber", "JK" },
            // Extension fields without a code in the files, each with an unused tag of its own.
            { "ISBN", "KA" },
            { "Index", "KB" },
            { "Category", "KC" },
            { "Publisher", "KD" },
            { "Author", "KE" },
            { "StoreLocation", "KF" },
            { "PatronPhone", "XA" },
            { "PatronMobile", "XB" },
            { "PatronAddress", "XC" },
            { "PatronIDCard", "XD" },
            { "CardDateOfIssue", "XE" },
            { "PatronBirthDate", "XF" },
            { "PatronSex", "XG" },
            { "PatronHome", "XH" },
            { "PatronExpirationDate", "XI" },
            { "PatronValidateDate", "XJ" },
            { "PatronNation", "XK" },
            { "NewPatronIdentifier", "XL" },
            { "Remarks", "XM" },
            { "Occupation", "XN" },
            { "Education", "XO" },
            { "ZhengJianHao", "XP" },
            { "NewPassword", "XQ" },
            { "ArrearRecordsIDs", "JA" },
            { "ArrearAmount", "JB" },
            { "AdvancePayAmount", "JC" },
            { "RenewFeeAmount", "JE" },
            { "PatronServiceFeeAmount", "JF" },
            { "PatronCost", "JG" },
            { "ValidateFeeAmount", "JH" },
            { "ArrearRecords", "JI" },
            { "OperationType", "ZA" },
            { "TransactionStatus", "ZB" },
            { "ValidateResult", "ZC" },
            { "ErrorCode", "ZD" },
            { "MACAddress", "ZE" },
            { "UpdateDateTime", "ZF" },
            { "TakebookDate", "ZG" },
            { "PhotoDataLength", "ZH" },
            { "PhotoDataHex", "ZI" },
        };
    }
}
