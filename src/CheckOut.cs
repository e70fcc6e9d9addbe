using System;

using ZALRIZA.Library.Circulation.Common.Attributes;
using ZALRIZA.Library.Circulation.Common.CirculationMessageCoders;
using ZALRIZA.Library.Circulation.Common.Fields;

namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    /// <summary>
    /// Command code 11. Two one-character flags come before the dates, so the dates sit one
    /// position later than in CheckIn.
    /// </summary>
    [Command("11")]
    [Description("This message is used by an application to request the checkout of an item. " +
                 "In some ILS, sending a checkout request for an item that is already checked out to the patron will result in a renewal of the item.")]
    [TestCaseDefault("11AA|AB|AC|AO|RPN|TD19700101    010000|AY0|")]
    [TestCasePopulated("11AApatronIdentifier|ABitemIdentifier|ACterminalPassword|ADpatronPassword|AOinstitutionId|BOY|CHitemProperties|IPY|OPoverridePassword|ORoverrideRequestor|OSoverrideSequenceNumber|OVY|RPY|TD19700101    010000|VQ19700101    010000|AY0|")]
    public class CheckOut : Message
    {
        /// <summary>
        ///     续借参数
        /// </summary>
        /// <remarks>
        ///     N - the ILS should not interpret the item properties field to determine patron renewal privileges
        ///     Y - the ILS should interpret the item properties field to determine patron renewal privileges.“-” - Reserved for future use
        /// </remarks>
        [PositionedField(Start = 2, End = 2)]
        public bool SCRenewalPolicy;

        /// <summary>
        ///     无卡操作:卡识读失败是否允许做借阅
        /// </summary>
        [PositionedField(Start = 3, End = 3)]
        public bool NoBlock;

        /// <summary>
        /// 18 characters from 4 to 21.
        /// </summary>
        [PositionedField(Start = 4, End = 21)] public DateTime TransactionDate;

        /// <summary>
        /// 18 characters from 22 to 39. This second date closes the fixed block.
        /// </summary>
        [PositionedField(Start = 22, End = 39)]
        public DateTime NbDueDate;

        /// <summary>
        ///     图书馆标识
        /// </summary>
        [TaggedField] public string InstitutionId;

        /// <summary>
        /// No policy argument, although the patron identifier is present in both test cases.
        /// </summary>
        [TaggedField] public string PatronIdentifier;
        [TaggedField(FieldPolicy.REQUIRED)] public string ItemIdentifier;
        [TaggedField(FieldPolicy.REQUIRED)] public string TerminalPassword;
        [TaggedField(FieldPolicy.OPTIONAL)] public string ItemProperties;
        [TaggedField(FieldPolicy.OPTIONAL)] public string PatronPassword;
        /// <summary>
        /// Optional string tags, so an empty or absent value simply means the tag is not sent.
        /// </summary>
        [TaggedField(FieldPolicy.OPTIONAL)] public string FeeAcknowledged;
        [TaggedField(FieldPolicy.OPTIONAL)] public string Cancel;

        /// <summary>
        ///     MAC物理地址
        /// </summary>
        [TaggedField(FieldPolicy.OPTIONAL)]
        public string MACAddress;

        /// <summary>
        ///     登录馆员
        /// </summary>
        [TaggedField(FieldPolicy.OPTIONAL)]
        public string LoginUserId;
    }
}
