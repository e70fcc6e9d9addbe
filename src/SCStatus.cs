/*
 * The class is the command 99 status message from the self-service unit. It holds a one-character
 * status code, a three-digit maximum print width and a four-character protocol version, all at
 * fixed offsets with no tagged fields. The populated case "9921231.00" reads as status 2, width
 * 123 and version 1.00. The default "9900002.00" reads as status 0, width 0 and version 2.00.
 */
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("99")]
    [Description("This message is used by an application to provide the library system with the status of the self-service system. This message notifies the library system what protocol version the requesting application is requesting. This message will be the first message sent by the self-service device to the circulation system application (unless the Login Response Message is being used to complete login of the SS), since it establishes some of the rules and limitations of the library system and establishes some parameters needed for further communication")]
    [TestCaseDefault("9900002.00")]
    [TestCasePopulated("9921231.00")]
    public class SCStatus : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public StatusCode StatusCode;

        /// <summary>
        /// Three digits cap the print width at 999.
        /// </summary>
        [PositionedField(Start = 3, End = 5)]
        public int MaxPrintWidth;

        [PositionedField(Start = 6, End = 9)]
        public ProtocolVersion ProtocolVersion;
    }
}
