/*
 * Declares the request and reply for updating an item record. Attributes give each message its
 * two-character command code, its fixed fields by inclusive character position and its
 * tag-prefixed fields with an optional presence policy. The sample strings show the wire layout:
 * the command code, then the positioned fields, then tagged fields each ended by '|'.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("19"),
     Description("This message is used by an application to send item information to the library system to update" +
                 " the item record."),
     TestCaseDefault("1919700101    010000AB|AO|CH|"),
     TestCasePopulated("1919700101    010000ABitemIdentifier|ACterminalPassword|AOinstitutionId|CHitemProperties|")]
    public class ItemStatusUpdate : Message
    {
        /// <summary>
        /// Positions 2 to 19 inclusive hold 18 characters, matching the sample '19700101
        /// 010000': eight digits, four spaces, six digits.
        /// </summary>
        [PositionedField(Start = 2, End = 19)] public DateTime TransactionDate;
        [TaggedField] public String InstitutionId;
        [TaggedField(FieldPolicy.Required)] public String ItemIdentifier;
        [TaggedField(FieldPolicy.Optional)] public String TerminalPassword;
        [TaggedField(FieldPolicy.Required)] public String ItemProperties;
    }

    [Command("20"),
     Description("This message is sent in response to an Item Status message."),
     TestCaseDefault("20019700101    010000AB|"),
     TestCasePopulated("20119700101    010000ABitemIdentifier|AFscreenMessage|AGprintLine|AJtitleIdentifier|CHitemProperties|")]
    public class ItemStatusUpdateResponse : Message
    {
        /// <summary>
        /// One character at position 2, directly after the command code; the samples carry '0' and
        /// '1' here, which moves the date one place later, to positions 3 to 20.
        /// </summary>
        [PositionedField(Start = 2, End = 2)] public OK Ok;
        [PositionedField(Start = 3, End = 20)] public DateTime TransactionDate;
        [TaggedField(FieldPolicy.Required)] public String ItemIdentifier;
        [TaggedField(FieldPolicy.Optional)] public String TitleIdentifier;
        [TaggedField(FieldPolicy.Optional)] public String ItemProperties;
        [TaggedField] public String ScreenMessage;
        [TaggedField] public String PrintLine;
    }
}
