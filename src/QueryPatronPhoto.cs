/*
 * The class is the command 61 request for a patron's photo. It names the patron by card identifier
 * after an 18-character transaction date at offsets 2 to 19.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("61")]
    [Description("This message is used by an application to request query Patron photo application access in the library.It extend by Evdevan")]
    [TestCaseDefault("61<transaction date><读者证号>")]
    [TestCasePopulated("")]
    public class QueryPatronPhoto : Message
    {
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;

        /// <summary>
        /// No institution id is sent, unlike the other patron queries, so the identifier alone
        /// names the patron.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string PatronIdentifier;
    }
}
