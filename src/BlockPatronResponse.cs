/*
 * Declares the command-02 layout: an 18-character transaction date at positions 2 to 19, then an
 * ErrorCode array and a required PatronIdentifier as tagged fields.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("02")]
    [Description("This message is sent in response to a Block Patron message.")]
    [TestCaseDefault("")]
    [TestCasePopulated("")]
    public class BlockPatronResponse : Message
    {
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;

        /// <summary>
        /// Declared as an array, so this one field can hold more than one error code.
        /// </summary>
        [TaggedField] public ErrorCode[] ErrorCode;

        [TaggedField(FieldPolicy.REQUIRED)] public string PatronIdentifier;
    }
}
