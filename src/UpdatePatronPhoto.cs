/*
 * The class is the command 77 request to store a patron photo. The date sits at offsets 2 to 19,
 * then the institution, card identifier, photo length and photo data follow, all tagged with
 * FixedLength.
 */
using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.Fields;
using ZALRIZA.Library.Circulation.Common.Types.Enumerations;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    [Command("77")]
    [Description("This message is used by an application to request update Patron infomation application access in the library.It extend by Evdevan")]
    [TestCaseDefault("77<transaction date><institution id><读者证号><头像数据长度><头像数据>")]
    [TestCasePopulated("")]
    public class UpdatePatronPhoto : Message
    {
        [PositionedField(Start = 2, End = 19)]
        public DateTime TransactionDate;

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string InstitutionId; //机构ID

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string PatronIdentifier; //读者证

        /// <summary>
        /// The length is a separate field, and nothing in this class derives it from PhotoDataHex,
        /// so whoever fills the message must set both.
        /// </summary>
        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public int PhotoDataLength; //头像数据长度

        [TaggedField(Policy = FieldPolicy.FixedLength)]
        public string PhotoDataHex; //头像数据
    }
}
