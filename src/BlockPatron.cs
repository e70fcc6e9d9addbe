/*
 * Declares the command-01 layout: a one-character CardRetained flag at position 2 and an
 * 18-character transaction date at 3 to 20, followed by four tagged fields, of which only
 * PatronIdentifier and TerminalPassword are marked required.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("01")]
    [Description("This message is used by an application to request a library system to block the patron rights for circulation.")]
    [TestCaseDefault("01AA|AC|AL|AO|CXN|TD19700101    010000|AY0|")]
    [TestCasePopulated("01AApatronIdentifier|ACterminalPassword|ALblockedCardReason|AOinstitutionId|CXY|TD19700101    010000|VQ19700101    010000|AY0|")]
    public class BlockPatron : Message
    {
        [PositionedField(Start = 2, End = 2)] public bool CardRetained;

        /// <summary>
        /// 20 − 3 + 1 = 18 characters, the width of a date such as "19700101    010000".
        /// </summary>
        [PositionedField(Start = 3, End = 20)] public DateTime TransactionDate;

        [TaggedField] public string InstitutionId;

        [TaggedField] public string BlockedCardMessage;

        [TaggedField(FieldPolicy.REQUIRED)] public string PatronIdentifier;

        [TaggedField(FieldPolicy.REQUIRED)] public string TerminalPassword;
    }
}
