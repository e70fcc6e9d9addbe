/*
 * Builds the SIP resend request, command 97, whose encoded form ends in an AZ checksum and has no
 * sequence field.
 */
using System;
using System.Text;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    using Common.Attributes;
    using Common.Exceptions;
    using Transport;

    [Command("97")]
    [TestCaseDefault("97AZFEF5")]
    [TestCasePopulated("97AZFEF5")]
    public class ACSResend : Message
    {
        protected override string AddChecksum(string command, char? sequence)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("AZ");
            try
            {
                // The checksum covers the command text followed by "AZ". If CalculateChecksum
                // throws, the bare command is returned with no checksum field at all.
                sb.Append(Message.CalculateChecksum(command + sb.ToString()));
                return command + sb.ToString();
            }
            catch (Exception)
            {
                return command;
            }
        }
    }
}
