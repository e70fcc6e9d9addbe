/*
 * The class is the command 62 reply to the photo query. It holds the Ok status at offset 2, the
 * date at offsets 3 to 20 and the photo as one tagged string.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("62")]
    [Description("This message is used by an application to response  query Patron photo application access in the library.It extend by Evdevan")]
    [TestCaseDefault("62<OK><头像数据><screen message>")]
    [TestCasePopulated("")]
    public class QueryPatronPhotoResponse : Message
    {
        [PositionedField(Start = 2, End = 2)]
        public OK Ok;

        [PositionedField(Start = 3, End = 20)]
        public DateTime TransactionDate;

        /// <summary>
        /// The whole photo travels as a single string field, and no separate length goes with it,
        /// unlike in UpdatePatronPhoto.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string PhotoDataHex;
    }
}
