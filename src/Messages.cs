namespace ZALRIZA.Library.Circulation.SIPV2.Messages
{
    /// <summary>
    /// Members take implicit values in declaration order, starting at 0: PatronStatusRequest is 0,
    /// PatronStatusResponse is 1 and CheckOut is 2. Inserting, removing or reordering a member
    /// therefore shifts the value of every member after it. Anything that stores or sends these as
    /// numbers would then read a different message, so new members belong at the end. An
    /// uninitialised field of this type, default(Messages), equals PatronStatusRequest rather than
    /// an "unknown" value. Most entries sit as a request followed by its response, so the response
    /// is the request plus one; for example, Login is 10 and LoginResponse is 11. ACSResend (30)
    /// and SCResend (31) break that pattern, since neither is a response to the other, so code
    /// should not compute a response type by adding one without excluding them.
    /// </summary>
    public enum Messages
    {
        /// <summary>
        /// 读者信息查询
        /// </summary>
        PatronStatusRequest,
        /// <summary>
        /// 读者信息查询响应
        /// </summary>
        PatronStatusResponse,
        /// <summary>
        /// 借阅
        /// </summary>
        CheckOut,
        /// <summary>
        /// 借阅响应
        /// </summary>
        CheckOutResponse,
        /// <summary>
        /// 归还
        /// </summary>
        CheckIn,
        /// <summary>
        /// 归还响应
        /// </summary>
        CheckInResponse,
        /// <summary>
        /// 吞证
        /// </summary>
        BlockPatron,
        /// <summary>
        /// 吞证响应
        /// </summary>
        BlockPatronResponse,
        /// <summary>
        /// SC-状态信息
        /// </summary>
        SCStatus,
        /// <summary>
        /// ACS-状态
        /// </summary>
        ACSStatus,
        /// <summary>
        /// Login
        /// </summary>
        Login,
        /// <summary>
        /// LoginResponse
        /// </summary>
        LoginResponse,
        /// <summary>
        /// PatronInformation
        /// </summary>
        PatronInformation,
        /// <summary>
        /// PatronInformationResponse
        /// </summary>
        PatronInformationResponse,
        /// <summary>
        /// EndPatronSession
        /// </summary>
        EndPatronSession,
        /// <summary>
        /// EndSessionResponse
        /// </summary>
        EndSessionResponse,
        /// <summary>
        /// 费用支付
        /// </summary>
        FeePaid,
        /// <summary>
        /// 费用支付响应
        /// </summary>
        FeePaidResponse,
        /// <summary>
        /// 查询条码
        /// </summary>
        ItemInformation,
        /// <summary>
        /// 查询条码响应
        /// </summary>
        ItemInformationResponse,
        /// <summary>
        /// ItemStatusUpdate
        /// </summary>
        ItemStatusUpdate,
        /// <summary>
        /// ItemStatusUpdateResponse
        /// </summary>
        ItemStatusUpdateResponse,
        /// <summary>
        /// 读者信息更新
        /// </summary>
        PatronEnable,
        /// <summary>
        /// 读者信息更新响应
        /// </summary>
        PatronEnableResponse,
        /// <summary>
        /// 预约
        /// </summary>
        Hold,
        /// <summary>
        /// 预约响应
        /// </summary>
        HoldResponse,
        /// <summary>
        /// 续借
        /// </summary>
        Renew,
        /// <summary>
        /// 续借响应
        /// </summary>
        RenewResponse,
        /// <summary>
        /// 全部续借
        /// </summary>
        RenewAll,
        /// <summary>
        /// 全部续借响应
        /// </summary>
        RenewAllResponse,
        /// <summary>
        /// 自助机缓冲区满，缓存数据重发
        /// </summary>
        ACSResend,
        /// <summary>
        /// SC缓冲区满，缓存数据重发
        /// </summary>
        SCResend,
        /// <summary>
        /// 读者信息状态更新
        /// </summary>
        PatronOperate,
        /// <summary>
        /// 读者信息状态更新响应
        /// </summary>
        PatronOperateResponse,
        /// <summary>
        /// 费用退还
        /// </summary>
        FeeDeposit,
        /// <summary>
        /// 费用退还响应
        /// </summary>
        FeeDepositResponse,
        /// <summary>
        /// 读者押金缴纳
        /// </summary>
        AdvancePayment,
        /// <summary>
        /// 读者押金缴纳响应
        /// </summary>
        AdvancePaymentResponse,
        /// <summary>
        /// 批量归还
        /// </summary>
        BatchCheckIn,
        /// <summary>
        /// 批量归还响应
        /// </summary>
        BatchCheckInResponse,
        /// <summary>
        /// 批量借阅
        /// </summary>
        BatchCheckOut,
        /// <summary>
        /// 批量借阅响应
        /// </summary>
        BatchCheckOutResponse,
        /// <summary>
        /// 预约取书
        /// </summary>
        BookingHoldTake,
        /// <summary>
        /// 预约取书响应
        /// </summary>
        BookingHoldTakeResponse,
        /// <summary>
        /// 罚没款项
        /// </summary>
        FeeDeduction,
        /// <summary>
        /// 罚没款项响应
        /// </summary>
        FeeDeductionResponse,
        /// <summary>
        /// 欠款缴纳
        /// </summary>
        PatronPayArrearRecords,
        /// <summary>
        /// 欠款缴纳响应
        /// </summary>
        PatronPayArrearRecordsResponse,
        /// <summary>
        /// 读者帐号查询
        /// </summary>
        QueryPatronExist,
        /// <summary>
        /// 读者帐号查询响应
        /// </summary>
        QueryPatronExistResponse,
        /// <summary>
        /// 读者欠费统计查询
        /// </summary>
        QueryPatronFee,
        /// <summary>
        /// 读者欠费统计查询响应
        /// </summary>
        QueryPatronFeeResponse,
        /// <summary>
        /// 读者信息查询
        /// </summary>
        QueryPatronInfo,
        /// <summary>
        /// 读者信息查询响应
        /// </summary>
        QueryPatronInfoResponse,
        /// <summary>
        /// 查询读者照片
        /// </summary>
        QueryPatronPhoto,
        /// <summary>
        /// 查询读者照片响应
        /// </summary>
        QueryPatronPhotoResponse,
        /// <summary>
        /// 读者信息修改
        /// </summary>
        UpdatePatron,
        /// <summary>
        /// 读者信息修改响应
        /// </summary>
        UpdatePatronResponse,
        /// <summary>
        /// 读者照片修改
        /// </summary>
        UpdatePatronPhoto,
        /// <summary>
        /// 读者照片修改响应
        /// </summary>
        UpdatePatronPhotoResponse,
    }
}
