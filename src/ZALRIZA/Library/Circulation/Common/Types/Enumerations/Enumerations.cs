/*
 * Code lists for the coded fields of the messages. FieldCoder writes a member as its EnumMember
 * value, or as its name when it has none. It reads text back by encoding each member in
 * declaration order and taking the first exact match. Text that matches no member reads as the
 * member with value 0, which in every list here is the first declared, since none sets numbers.
 * That first member is also what Message.IsEmpty counts as no value, so a tagged field holding it
 * is left out unless its tag or policy makes it required.
 */
using System.Runtime.Serialization;

namespace ZALRIZA.Library.Circulation.Common.Types.Enumerations
{
    // Each member's EnumMember value is its exact code on the wire; a member without one is sent
    // as its name. The first member of each is what an unset field holds.

    public enum OK
    {
        /// <summary>
        /// No is read from anything but exactly 1, so 0, a space or Y all give No.
        /// </summary>
        [EnumMember(Value = "0")] No,
        [EnumMember(Value = "1")] Yes,
    }

    public enum StatusCode
    {
        [EnumMember(Value = "0")] ScOk,
        [EnumMember(Value = "1")] PrinterOutOfPaper,
        [EnumMember(Value = "2")] AboutToShutDown,
    }

    /// <summary>
    /// 2.00 comes first, so a status message whose version is not set asks for SIP2.
    /// </summary>
    public enum ProtocolVersion
    {
        [EnumMember(Value = "2.00")] Version2,
        /// <summary>
        /// Decoding "1.00" gives Version1; "2.00" and any other text, such as "3.00", give
        /// Version2.
        /// </summary>
        [EnumMember(Value = "1.00")] Version1,
    }

    public enum Language
    {
        /// <summary>
        /// A code outside this table, such as 099, reads as Unknown.
        /// </summary>
        [EnumMember(Value = "000")] Unknown,
        [EnumMember(Value = "001")] English,
        [EnumMember(Value = "002")] French,
        [EnumMember(Value = "003")] German,
        [EnumMember(Value = "004")] Italian,
        [EnumMember(Value = "005")] Dutch,
        [EnumMember(Value = "006")] Swedish,
        [EnumMember(Value = "007")] Finnish,
        [EnumMember(Value = "008")] Spanish,
        [EnumMember(Value = "009")] Danish,
        [EnumMember(Value = "010")] Portuguese,
        [EnumMember(Value = "011")] CanadianFrench,
        [EnumMember(Value = "012")] Norwegian,
        [EnumMember(Value = "013")] Hebrew,
        [EnumMember(Value = "014")] Japanese,
        [EnumMember(Value = "015")] Russian,
        [EnumMember(Value = "016")] Arabic,
        [EnumMember(Value = "017")] Polish,
        [EnumMember(Value = "018")] Greek,
        [EnumMember(Value = "019")] Chinese,
        [EnumMember(Value = "020")] Korean,
        [EnumMember(Value = "021")] NorthAmericanSpanish,
        [EnumMember(Value = "022")] Tamil,
        [EnumMember(Value = "023")] Malay,
        [EnumMember(Value = "024")] UnitedKingdom,
        [EnumMember(Value = "025")] Icelandic,
        [EnumMember(Value = "026")] Belgian,
        [EnumMember(Value = "027")] Taiwanese,
    }

    public enum CirculationStatus
    {
        /// <summary>
        /// Codes start at 01; an unlisted code such as 14 reads as Other, just like a real 01.
        /// </summary>
        [EnumMember(Value = "01")] Other,
        [EnumMember(Value = "02")] OnOrder,
        [EnumMember(Value = "03")] Available,
        [EnumMember(Value = "04")] Charged,
        [EnumMember(Value = "05")] ChargedNotToBeRecalled,
        [EnumMember(Value = "06")] InProcess,
        [EnumMember(Value = "07")] Recalled,
        [EnumMember(Value = "08")] WaitingOnHoldShelf,
        [EnumMember(Value = "09")] WaitingToBeReshelved,
        [EnumMember(Value = "10")] InTransit,
        [EnumMember(Value = "11")] ClaimedReturned,
        [EnumMember(Value = "12")] Lost,
        [EnumMember(Value = "13")] Missing,
    }

    public enum SecurityMarker
    {
        /// <summary>
        /// Other holds both code 00 and the default, so an unlisted code such as 05 also reads as
        /// Other.
        /// </summary>
        [EnumMember(Value = "00")] Other,
        [EnumMember(Value = "01")] None,
        [EnumMember(Value = "02")] TattleTapeStrip,
        [EnumMember(Value = "03")] WhisperTape,
    }

    public enum FeeType
    {
        [EnumMember(Value = "01")] OtherOrUnknown,
        [EnumMember(Value = "02")] Administrative,
        [EnumMember(Value = "03")] Damage,
        [EnumMember(Value = "04")] Overdue,
        [EnumMember(Value = "05")] Processing,
        [EnumMember(Value = "06")] Rental,
        [EnumMember(Value = "07")] Replacement,
        [EnumMember(Value = "08")] ComputerAccessCharge,
        [EnumMember(Value = "09")] HoldFee,
    }

    public enum PaymentType
    {
        /// <summary>
        /// Cash, code 00, is the default; in a tagged field that is not required it counts as no
        /// value and is left out.
        /// </summary>
        [EnumMember(Value = "00")] Cash,
        [EnumMember(Value = "01")] Visa,
        [EnumMember(Value = "02")] CreditCard,
    }

    /// <summary>
    /// ISO 4217 letters, each member sent as its name.
    /// </summary>
    public enum CurrencyType
    {
        /// <summary>
        /// Matched by exact name: "usd" matches nothing and reads as USD only through the default.
        /// </summary>
        USD,
        CAD,
        GBP,
        EUR,
        JPY,
        CNY,
    }

    public enum MediaType
    {
        [EnumMember(Value = "000")] Other,
        [EnumMember(Value = "001")] Book,
        [EnumMember(Value = "002")] Magazine,
        [EnumMember(Value = "003")] BoundJournal,
        [EnumMember(Value = "004")] AudioTape,
        [EnumMember(Value = "005")] VideoTape,
        [EnumMember(Value = "006")] CdOrCdRom,
        [EnumMember(Value = "007")] Diskette,
        [EnumMember(Value = "008")] BookWithDiskette,
        [EnumMember(Value = "009")] BookWithCd,
        [EnumMember(Value = "010")] BookWithAudioTape,
    }

    /// <summary>
    /// The magnetic media flag of the checkout, checkin and renew replies: Y, N, or U when it is
    /// not known.
    /// </summary>
    public enum MagneticMedia
    {
        /// <summary>
        /// Declared first, so a flag other than U, Y or N reads as Unknown.
        /// </summary>
        [EnumMember(Value = "U")] Unknown,
        [EnumMember(Value = "Y")] Yes,
        [EnumMember(Value = "N")] No,
    }

    public enum HoldMode
    {
        [EnumMember(Value = "+")] Add,
        [EnumMember(Value = "-")] Delete,
        [EnumMember(Value = "*")] Change,
    }

    public enum HoldType
    {
        /// <summary>
        /// No member has code 0; text "0" or "5" reads as Other, the first member.
        /// </summary>
        [EnumMember(Value = "1")] Other,
        [EnumMember(Value = "2")] AnyCopyOfTitle,
        [EnumMember(Value = "3")] SpecificCopy,
        [EnumMember(Value = "4")] AnyCopyAtBranch,
    }

    /// <summary>
    /// What an extension request asks the server to do with a patron or a fee.
    /// </summary>
    public enum OperationType
    {
        /// <summary>
        /// An unlisted code such as 5 reads as Query.
        /// </summary>
        [EnumMember(Value = "1")] Query,
        [EnumMember(Value = "2")] Create,
        [EnumMember(Value = "3")] Update,
        [EnumMember(Value = "4")] Delete,
    }

    public enum Sex
    {
        /// <summary>
        /// Unknown is both code 0 and the default for any other text.
        /// </summary>
        [EnumMember(Value = "0")] Unknown,
        [EnumMember(Value = "1")] Male,
        [EnumMember(Value = "2")] Female,
    }

    /// <summary>
    /// Why the server refused a request.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// Codes 4 to 8 are not listed; any of them reads as None, the same as no error.
        /// </summary>
        [EnumMember(Value = "0")] None,
        [EnumMember(Value = "1")] PatronNotFound,
        [EnumMember(Value = "2")] WrongPassword,
        [EnumMember(Value = "3")] PatronBlocked,
        [EnumMember(Value = "9")] Other,
    }
}
