/*
 * Describes the request telling the library system a patron has finished, laid out as the command
 * code, a fixed-width timestamp and four tagged fields. The timestamp fills characters 2 to 19
 * right after the two-character code, and each tagged field is a two-letter tag, its value and a
 * bar.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    /// <summary>
    /// The samples write tags as AA, AC, AD, AO, not in the order the fields are declared.
    /// </summary>
    [Command("35")]
    [Description(
        "This message is used by an application to indicate when a patron has completed all of his or her transactions. The ILS may, upon receipt of this command, close any open files or de-allocate data structures pertaining to that patron. This message should also be sent after transactions and before a new patron information request is sent. This is required for any ILS that may not close the patron after a transaction until it receives an End Patron Session message. This ensures that the record is updated based on past transactions and the current status of the patron is retrieved.")]
    [TestCaseDefault("3519700101    010000AA|AC|AD|AO|")]
    [TestCasePopulated("3519700101    010000AApatronIdentifier|ACterminalPassword|ADpatronPassword|AOinstitutionId|")]
    [Serializable]
    public class EndPatronSession : Message
    {
        /// <summary>
        ///     The operation (service) requested by the client software is date/time stamped at the point where all of the data
        ///     required to begin the process is availableto the server software.
        /// </summary>
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;

        [TaggedField]
        public string InstitutionId;

        /// <summary>
        /// Tag AA; the default sample keeps the bare tag with an empty value.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string PatronIdentifier;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string TerminalPassword;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string PatronPassword;
    }
}
