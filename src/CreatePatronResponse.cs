using System;
using System.Diagnostics.CodeAnalysis;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("82")]
    [Description("This message is sent in response to a Create Patron request")]
    [TestCaseDefault("82<transaction date><institution id><借书证><是否办理成功><screen message>CR")]
    [TestCasePopulated("")]
    [Serializable]
    public class CreatePatronResponse : Message
    {
        /// <summary>
        ///     The operation (service) requested by the client software is date/time stamped at the point where all of the data
        ///     required to begin the process is availableto the server software.
        /// </summary>
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public OK TransactionStatus;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string InstitutionId;

        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public string PatronIdentifier;

        /// <summary>
        ///     PatronPassword
        /// </summary>
        [TaggedField]
        public string PatronPassword;
        /// <summary>
        ///     THE UNIQUE FINANCEIAL IDENTIFIER GENERATED FOR EACH REQUEST.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string FinanceSerialNumber;


        /// <summary>
        ///     操作类型
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Mandatory)]
        public OperationType OperationType;
        
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string ScreenMessage;

        /// <summary>
        ///     Used by terminals/client software to display and/or print data that is meant to be provided to the patron in the
        ///     form of a literal receipt.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.Optional)]
        public string PrintLine;
    }
}
