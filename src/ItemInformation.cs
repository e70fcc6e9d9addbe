using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Exceptions;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    
    [Command("17")]
    [Description("This message is used by an application to request information for a specific item.")]
    [TestCaseDefault("1719700101    010000AB|AO|")]
    [TestCasePopulated("1719700101    010000ABitemIdentifier|ACterminalPassword|AOinstitutionId|")]
    [Serializable]
    public class ItemInformation : Message
    {
        
        /// <summary>
        ///     The operation (service) requested by the client software is date/time stamped at the point where all of the data
        ///     required to begin the process is availableto the server software.
        /// </summary>
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;

        [TaggedField]
        public string InstitutionId;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string ItemIdentifier;

        [TaggedField(Policy = FieldPolicy.Optional)]
        public string TerminalPassword;
        /// <summary>
        ///  将此字段传给ILS，以便进行复杂的调度管理工作
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string LoginUserId;
    }
}
