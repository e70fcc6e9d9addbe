/*
 * Declares the login request and its reply with the same attribute layout as the other messages:
 * the command code, then fixed one-character fields, then tagged fields. The sample strings give
 * the encoding expected for each message.
 */
using System;
using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("93"),
     Description("This message is used by an application to login to a library system application. Whether to use " +
                 "this message or to use some other mechanism to login to the library system application is " +
                 "governed by the library system implementation. Self-service applications should be able to support " +
                 "the use of the Login message when required by the library system. When this message is used, it will " +
                 "be the first message sent to the library system application."),
     TestCaseDefault("93  CN|CO|"),
     TestCasePopulated("93UPCNloginUserId|COloginPassword|CPlocationCode|")]
    public class Login:Message
    {
        /// <summary>
        /// Positions 2 and 3 each hold a single character; the default sample leaves both as
        /// spaces, while the populated sample puts 'U' and 'P' there.
        /// </summary>
        [PositionedField(Start = 2,End = 2)]public string UIDAlgorithm;
        [PositionedField(Start = 3,End = 3)]public string PWDAlgorithm;
        [TaggedField]public String LoginUserId;
        [TaggedField]public String LoginPassword;
        [TaggedField]public String LocationCode;
    }

    [Command("94"),
     Description("This message is sent in response to a Login message."),
     TestCaseDefault("940"),
     TestCasePopulated("941")]
    public class LoginResponse:Message
    {
        /// <summary>
        /// This flag is the reply's only positioned field, so '940' and '941' are whole messages
        /// with no tagged fields at all.
        /// </summary>
        [PositionedField(Start = 2,End = 2)]public OK Ok;
        [TaggedField(FieldPolicy.Optional)]public String ScreenMessage;
        [TaggedField(FieldPolicy.Optional)]public String PrintLine;
    }
}
