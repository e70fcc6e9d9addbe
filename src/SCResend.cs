/*
 * The class is the command 96 resend request, and its only behaviour is its own checksum step. As
 * the test case 96AZFEF6 shows, the output is the command, the AZ tag and the checksum.
 */
using System;
using System.Text;

using ZALRIZA.Library.Circulation.Common.Attributes;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("96")]
    [TestCaseDefault("96AZFEF6")]
    [TestCasePopulated("96AZFEF6")]
    public class SCResend : Message
    {
        protected override string AddChecksum(string command, char? sequence)
        {
            StringBuilder stringBuilderChecksum = new StringBuilder();

            stringBuilderChecksum.Append("AZ");

            try
            {
                // The checksum is taken over the command plus "AZ", so the tag itself is covered
                // before its value is appended.
                stringBuilderChecksum.Append(Message.CalculateChecksum(command + stringBuilderChecksum.ToString()));

                return command + stringBuilderChecksum.ToString();
            }
            catch (Exception)
            {
                // If computing the checksum throws, the command goes out without AZ or checksum
                // instead of raising the error.
                return command;
            }
        }

    }
}
