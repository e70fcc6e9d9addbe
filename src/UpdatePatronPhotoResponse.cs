/*
 * The class is the command 78 reply to UpdatePatronPhoto. It holds only the Ok status at offset 2,
 * the date at offsets 3 to 20 and a screen message.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("78")]
    [Description("This message is used by an application to response update Patron infomation application access in the library.It extend by Evdevan")]
    [TestCaseDefault("78<transaction date><ok><screen message>")]
    [TestCasePopulated("")]
    public class UpdatePatronPhotoResponse : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;

        [PositionedField(Start = 3, End = 20)]
        public DateTime TransactionDate;

        /// <summary>
        /// The screen message is the only tagged field, so no patron or institution is echoed back.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.SpaceHolder)]
        public string ScreenMessage;
    }
}
