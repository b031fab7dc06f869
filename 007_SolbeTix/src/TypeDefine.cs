using System;

namespace SolbeTix
{
    /// <summary>
    /// 触发条件。
    /// </summary>
    public enum ContingentConditionType : byte
    {
        /// <summary>
        /// 立即。
        /// </summary>
        Immediately = (byte)'1',
        /// <summary>
        /// 止损。
        /// </summary>
        Touch,
        /// <summary>
        /// 止赢。
        /// </summary>
        TouchProfit,
        /// <summary>
        /// 预埋单。
        /// </summary>
        ParkedOrder,
        /// <summary>
        /// 最新价大于条件价。
        /// </summary>
        StopPriceGreaterThanLastPrice,
        /// <summary>
        /// 最新价大于等于条件价。
        /// </summary>
        StopPriceGreaterEqualLastPrice,
        /// <summary>
        /// 最新价小于条件价.
        /// </summary>
        StopPriceLesserThanLastPrice,
        /// <summary>
        /// 最新价小于等于条件价。
        /// </summary>
        StopPriceLesserEqualLastPrice,
        /// <summary>
        /// 卖一价大于条件价。
        /// </summary>
        StopPriceGreaterThanAskPrice,
        /// <summary>
        /// 卖一价大于等于条件价。
        /// </summary>
        StopPriceGreaterEqualAskPrice = (byte)'A',
        /// <summary>
        /// 卖一价小于条件价。
        /// </summary>
        StopPriceLesserThanAskPrice,
        /// <summary>
        /// 卖一价小于等于条件价。
        /// </summary>
        StopPriceLesserEqualAskPrice,
        /// <summary>
        /// 买一价大于条件价。
        /// </summary>
        StopPriceGreaterThanBidPrice,
        /// <summary>
        /// 买一价大于等于条件价。
        /// </summary>
        StopPriceGreaterEqualBidPrice,
        /// <summary>
        /// 买一价小于条件价。
        /// </summary>
        StopPriceLesserThanBidPrice,
        /// <summary>
        /// 买一价小于等于条件价。
        /// </summary>
        StopPriceLesserEqualBidPrice = (byte)'H',

    }

    /// <summary>
    /// 策略辅助变量函数代码。
    /// </summary>
    public enum FunctionCodeType : byte
    {
        /// <summary>
        /// 数据异步化。
        /// </summary>
        DataAsync = (byte)'1',
        /// <summary>
        /// 强制用户退出。
        /// </summary>
        ForceUserLogout,
        /// <summary>
        /// 修改用户口令。
        /// </summary>
        UserPasswordUpdate,
        /// <summary>
        /// 修改经纪公司口令。
        /// </summary>
        BrokerPasswordUpdate,
        /// <summary>
        /// 修改投资者口令。
        /// </summary>
        InvestorPasswordUpdate,
        /// <summary>
        /// 报单插入。
        /// </summary>
        OrderInsert,
        /// <summary>
        /// 报单操作。
        /// </summary>
        OrderAction,
        /// <summary>
        /// 同步系统数据。
        /// </summary>
        SyncSystemData,
        /// <summary>
        /// 同步经纪公司数据。
        /// </summary>
        SyncBrokerData,
        /// <summary>
        /// 批量同步经纪公司数据。
        /// </summary>
        BachSyncBrokerData = (byte)'A',
        /// <summary>
        /// 超级查询。
        /// </summary>
        SuperQuery,
        /// <summary>
        /// 预埋单录入。
        /// </summary>
        ParkedOrderInsert,
        /// <summary>
        /// 预埋撤单录入。
        /// </summary>
        ParkedOrderAction,

    }

    /// <summary>
    /// 策略辅助变量是否需要密码验证。
    /// </summary>
    public enum FuturePwdFlagType : byte
    {
        /// <summary>
        /// 不验证。
        /// </summary>
        UnCheck = (byte)'0',
        /// <summary>
        /// 验证。
        /// </summary>
        Check,
    }

    /// <summary>
    /// 投机套保标志。
    /// </summary>
    public enum HedgeFlagType : byte
    {
        /// <summary>
        /// 投机。
        /// </summary>
        Speculation = (byte)'1',
        /// <summary>
        /// 套保。
        /// </summary>
        Hedge = (byte)'3',
    }


    /// <summary>
    /// 证件类型。
    /// </summary>
    public enum IdCardTypeType : byte
    {
        /// <summary>
        /// 组织机构代码。
        /// </summary>
        EID = (byte)'0',
        /// <summary>
        /// 身份证。
        /// </summary>
        IDCard = (byte)'1',
        /// <summary>
        /// 军官证。
        /// </summary>
        OfficerIDCard = (byte)'2',
        /// <summary>
        /// 警官证。
        /// </summary>
        PoliceIDCard = (byte)'3',
        /// <summary>
        /// 士兵证。
        /// </summary>
        SoldierIDCard = (byte)'4',
        /// <summary>
        /// 户口簿。
        /// </summary>
        HouseholdRegister = (byte)'5',
        /// <summary>
        /// 护照。
        /// </summary>
        Passport = (byte)'6',
        /// <summary>
        /// 台胞证。
        /// </summary>
        TaiwanCompatriotIDCard = (byte)'7',
        /// <summary>
        /// 回乡证。
        /// </summary>
        HomeComingCard = (byte)'8',
        /// <summary>
        /// 营业执照号。
        /// </summary>
        LicenseNo = (byte)'9',
        /// <summary>
        /// 其他证件。
        /// </summary>
        OtherCard = (byte)'x',

    }

    /// <summary>
    /// 合约生命周期状态。
    /// </summary>
    public enum InstLifePhaseType : byte
    {
        /// <summary>
        /// 未上市。
        /// </summary>
        NotStart = (byte)'0',
        /// <summary>
        /// 上市。
        /// </summary>
        Started = (byte)'1',
        /// <summary>
        /// 停牌。
        /// </summary>
        Pause,
        /// <summary>
        /// 到期 。
        /// </summary>
        Expired,

    }

    /// <summary>
    /// 品种进入交易状态原因。
    /// </summary>
    public enum InstStatusEnterReasonType : byte
    {
        /// <summary>
        /// 自动切换。
        /// </summary>
        Automatic = (byte)'1',
        /// <summary>
        /// 手动切换。
        /// </summary>
        Manual,
        /// <summary>
        /// 熔断。
        /// </summary>
        Fuse,

    }

    /// <summary>
    /// 合约交易状态。
    /// </summary>
    public enum InstrumentStatusType : byte
    {
        /// <summary>
        /// 开盘前。
        /// </summary>
        BeforeTrading = (byte)'0',
        /// <summary>
        /// 非交易。
        /// </summary>
        NoTrading,
        /// <summary>
        /// 连续交易。
        /// </summary>
        Continous,
        /// <summary>
        /// 集合竞价报单。
        /// </summary>
        AuctionOrdering,
        /// <summary>
        /// 集合竞价价格平衡。
        /// </summary>
        AuctionBalance,
        /// <summary>
        /// 集合竞价价格成交。
        /// </summary>
        AuctionMatch,
        /// <summary>
        /// 闭市。
        /// </summary>
        Closed,

    }

    /// <summary>
    /// 授权类型。
    /// </summary>
    public enum InvestorRangeType : byte
    {
        /// <summary>
        /// 所有。
        /// </summary>
        All = (byte)'1',
        /// <summary>
        /// 投资者组。
        /// </summary>
        Group,
        /// <summary>
        /// 单一投资者。
        /// </summary>
        Single,

    }

    /// <summary>
    /// 报单类型。
    /// </summary>
    public enum CTPOrderType : byte
    {
        /// <summary>
        /// 正常。
        /// </summary>
        Normal = (byte)'0',
        /// <summary>
        /// 报价衍生。
        /// </summary>
        DeriveFromQuote,
        /// <summary>
        /// 组合衍生。
        /// </summary>
        DeriveFromCombination,
        /// <summary>
        /// 组合报单。
        /// </summary>
        Combination,
        /// <summary>
        /// 条件单。
        /// </summary>
        ConditionalOrder,
        /// <summary>
        /// 互换单。
        /// </summary>
        Swap,

    }

    /// <summary>
    /// 成交类型。
    /// </summary>
    public enum TradeType : byte
    {
        /// <summary>
        /// 普通成交。
        /// </summary>
        Common = (byte)'0',
        /// <summary>
        /// 期权执行。
        /// </summary>
        OptionsExecution,
        /// <summary>
        /// OTC成交。
        /// </summary>
        OTC,
        /// <summary>
        /// 期转现衍生成交。
        /// </summary>
        EFPDerived,
        /// <summary>
        /// 组合衍生成交。
        /// </summary>
        CombinationDerived,

    }

    /// <summary>
    /// 产品类型。
    /// </summary>
    public enum ProductClassType : byte
    {
        /// <summary>
        /// 期货。
        /// </summary>
        Futures = (byte)'1',
        /// <summary>
        /// 期权。
        /// </summary>
        Options,
        /// <summary>
        /// 组合。
        /// </summary>
        Combination,
        /// <summary>
        /// 即期。
        /// </summary>
        Spot,
        /// <summary>
        /// 期转现。
        /// </summary>
        EFP,

    }

    /// <summary>
    /// CTP报单提交状态。
    /// </summary>
    public enum OrderSubmitStatusType : byte
    {
        /// <summary>
        /// 已经提交。
        /// </summary>
        InsertSubmitted = (byte)'0',
        /// <summary>
        /// 撤单已经提交。
        /// </summary>
        CancelSubmitted,
        /// <summary>
        /// 修改已经提交。
        /// </summary>
        ModifySubmitted,
        /// <summary>
        /// 已经接受。
        /// </summary>
        Accepted,
        /// <summary>
        /// 报单已经被拒绝。
        /// </summary>
        InsertRejected,
        /// <summary>
        /// 撤单已经被拒绝。
        /// </summary>
        CancelRejected,
        /// <summary>
        /// 改单已经被拒绝。
        /// </summary>
        ModifyRejected,

    }

    /// <summary>
    /// 报单状态。
    /// </summary>
    public enum CTPOrderStatusType : byte
    {
        /// <summary>
        /// 全部成交。
        /// </summary>
        AllTraded = (byte)'0',
        /// <summary>
        /// 部分成交还在队列中。
        /// </summary>
        PartTradedQueueing,
        /// <summary>
        /// 部分成交不在队列中。
        /// </summary>
        PartTradedNotQueueing,
        /// <summary>
        /// 未成交还在队列中。
        /// </summary>
        NoTradeQueueing,
        /// <summary>
        /// 未成交不在队列中。
        /// </summary>
        NoTradeNotQueueing,
        /// <summary>
        /// 撤单。
        /// </summary>
        Canceled,
        /// <summary>
        /// 未知。
        /// </summary>
        Unknown = (byte)'a',
        /// <summary>
        /// 尚未触发。
        /// </summary>
        NotTouched,

    }

    /// <summary>
    /// 报单操作状态。
    /// </summary>
    public enum OrderActionStatusType : byte
    {
        /// <summary>
        /// 已经提交。
        /// </summary>
        Submitted = (byte)'a',
        /// <summary>
        /// 已经接受。
        /// </summary>
        Accepted,
        /// <summary>
        /// 已经被拒绝。
        /// </summary>
        Rejected,

    }

    /// <summary>
    /// 策略组件用户类型。
    /// </summary>
    public enum UserType : byte
    {
        /// <summary>
        /// 投资者。
        /// </summary>
        Investor = (byte)'0',
        /// <summary>
        /// 操作员。
        /// </summary>
        Operator = (byte)'1',
        /// <summary>
        /// 超级用户。
        /// </summary>
        SuperUser = (byte)'2',

    }

    /// <summary>
    /// 有效标志。
    /// </summary>
    public enum TransferValidFlagType : byte
    {
        /// <summary>
        /// 无效或失败。
        /// </summary>
        Invalid = (byte)'0',
        /// <summary>
        /// 有效或成功。
        /// </summary>
        Valid = (byte)'1',
        /// <summary>
        /// 冲正。
        /// </summary>
        Reverse = (byte)'2',

    }

    /// <summary>
    /// 持仓类型。
    /// </summary>
    public enum PositionType : byte
    {
        /// <summary>
        /// 净。
        /// </summary>
        Net = (byte)'1',
        /// <summary>
        /// 总。
        /// </summary>
        Gross,

    }

    /// <summary>
    /// 交易角色。
    /// </summary>
    public enum TradingRoleType : byte
    {
        /// <summary>
        /// 代理。
        /// </summary>
        Broker = (byte)'1',
        /// <summary>
        /// 自营。
        /// </summary>
        Host,
        /// <summary>
        /// 做市商。
        /// </summary>
        Maker,

    }

    /// <summary>
    /// 报单来源。
    /// </summary>
    public enum OrderSourceType : byte
    {
        /// <summary>
        /// 来自于参与者。
        /// </summary>
        Participant = (byte)'0',
        /// <summary>
        /// 来自于管理员。
        /// </summary>
        Administrator = (byte)'1',

    }

    /// <summary>
    /// 策略组件与CTP系统交易员联接状态。
    /// </summary>
    public enum TraderConnectStatusType : byte
    {
        /// <summary>
        /// 没有任何联接。
        /// </summary>
        NotConnected = (byte)'1',
        /// <summary>
        /// 已经联接。
        /// </summary>
        Connected,
        /// <summary>
        /// 已发送合约查询请求。
        /// </summary>
        QryInstrumentSent,
        /// <summary>
        /// 订阅私有流。
        /// </summary>
        SubPrivateFlow,

    }

    /// <summary>
    /// 发生强平原因。
    /// </summary>
    public enum ForceCloseReasonType : byte
    {
        /// <summary>
        /// 非强平。
        /// </summary>
        NotForceClose = (byte)'0',
        /// <summary>
        /// 资金不足。
        /// </summary>
        LackDeposit,
        /// <summary>
        /// 客户超仓。
        /// </summary>
        ClientOverPositionLimit,
        /// <summary>
        /// 会员超仓。
        /// </summary>
        MemberOverPositionLimit,
        /// <summary>
        /// 持仓非整数倍。
        /// </summary>
        NotMultiple,
        /// <summary>
        /// 违规。
        /// </summary>
        Violation,
        /// <summary>
        /// 其它。
        /// </summary>
        Other,

    }

    /// <summary>
    /// 交易权限。
    /// </summary>
    public enum TradingRightType : byte
    {
        /// <summary>
        /// 可以交易。
        /// </summary>
        Allow = (byte)'0',
        /// <summary>
        /// 只能平仓。
        /// </summary>
        CloseOnly,
        /// <summary>
        /// 不能交易。
        /// </summary>
        Forbidden,

    }

    /// <summary>
    /// 价格来源。
    /// </summary>
    public enum PriceSourceType : byte
    {
        /// <summary>
        /// 前成交价。
        /// </summary>
        LastPrice = (byte)'0',
        /// <summary>
        /// 买委托价。
        /// </summary>
        Buy,
        /// <summary>
        /// 卖委托价。
        /// </summary>
        Sell,

    }

    /// <summary>
    /// 预埋单状态。
    /// </summary>
    public enum ParkedOrderStatusType : byte
    {
        /// <summary>
        /// 未发送。
        /// </summary>
        NotSend = (byte)'1',
        /// <summary>
        /// 已发送。
        /// </summary>
        Send,
        /// <summary>
        /// 已删除。
        /// </summary>
        Deleted,

    }

    /// <summary>
    /// 报单价格条件。
    /// </summary>
    public enum OrderPriceType : byte
    {
        /// <summary>
        /// 任意价。
        /// </summary>
        AnyPrice = (byte)'1',
        /// <summary>
        /// 限价。
        /// </summary>
        LimitPrice,
        /// <summary>
        /// 最优价。
        /// </summary>
        BestPrice,
        /// <summary>
        /// 最新价。
        /// </summary>
        LastPrice,
        /// <summary>
        /// 最新价浮动上浮1个ticks。
        /// </summary>
        LastPricePlusOneTicks,
        /// <summary>
        /// 最新价浮动上浮2个ticks。
        /// </summary>
        LastPricePlusTwoTicks,
        /// <summary>
        /// 最新价浮动上浮3个ticks。
        /// </summary>
        LastPricePlusThreeTicks,
        /// <summary>
        /// 卖一价。
        /// </summary>
        AskPrice1,
        /// <summary>
        /// 卖一价浮动上浮1个ticks。
        /// </summary>
        AskPrice1PlusOneTicks,
        /// <summary>
        /// 卖一价浮动上浮2个ticks。
        /// </summary>
        AskPrice1PlusTwoTicks = (byte)'A',
        /// <summary>
        /// 卖一价浮动上浮3个ticks。
        /// </summary>
        AskPrice1PlusThreeTicks,
        /// <summary>
        /// 买一价。
        /// </summary>
        BidPrice1,
        /// <summary>
        /// 买一价浮动上浮1个ticks。
        /// </summary>
        BidPrice1PlusOneTicks,
        /// <summary>
        /// 买一价浮动上浮2个ticks。
        /// </summary>
        BidPrice1PlusTwoTicks,
        /// <summary>
        /// 买一价浮动上浮3个ticks。
        /// </summary>
        BidPrice1PlusThreeTicks,

    }

    /// <summary>
    /// 报单操作标志。
    /// </summary>
    public enum ActionFlagType : byte
    {
        /// <summary>
        /// 删除。
        /// </summary>
        Delete = (byte)'0',
        /// <summary>
        /// 修改。
        /// </summary>
        Modify = (byte)'3',

    }

    /// <summary>
    /// 交易所属性。
    /// </summary>
    public enum ExchangePropertyType : byte
    {
        /// <summary>
        /// 正常。
        /// </summary>
        Normal = (byte)'0',
        /// <summary>
        /// 根据成交生成报单。
        /// </summary>
        GenOrderByTrade,

    }

    /// <summary>
    /// 偏移标示。
    /// </summary>
    public enum OffsetFlagType : byte
    {
        /// <summary>
        /// 开仓。
        /// </summary>
        Open = (byte)'0',
        /// <summary>
        /// 平仓。
        /// </summary>
        Close,
        /// <summary>
        /// 强平。
        /// </summary>
        ForceClose,
        /// <summary>
        /// 平今。
        /// </summary>
        CloseToday,
        /// <summary>
        /// 平昨。
        /// </summary>
        CloseYesterday,

    }

    /// <summary>
    /// 市价成交有效指令类型。
    /// </summary>
    public enum TimeConditionType : byte
    {
        /// <summary>
        /// 立即完成。
        /// </summary>
        IOC = (byte)'1',
        /// <summary>
        /// 本节有效。
        /// </summary>
        GFS,
        /// <summary>
        /// 当日有效。
        /// </summary>
        GFD,
        /// <summary>
        /// 指定日期前有效。
        /// </summary>
        GTD,
        /// <summary>
        /// 撤销前有效。
        /// </summary>
        GTC,
        /// <summary>
        /// 集合竞价阶段有效。
        /// </summary>
        GFA,

    }

    /// <summary>
    /// 买卖方向。
    /// </summary>
    public enum CTPDirectionType : byte
    {
        /// <summary>
        /// 买。
        /// </summary>
        Buy = (byte)'0',
        /// <summary>
        /// 卖。
        /// </summary>
        Sell,

    }

    /// <summary>
    /// 持仓多空方向。
    /// </summary>
    public enum PositionDirectionType : byte
    {
        /// <summary>
        /// 净。
        /// </summary>
        Net = (byte)'1',
        /// <summary>
        /// 多头。
        /// </summary>
        Long,
        /// <summary>
        /// 空头。
        /// </summary>
        Short,

    }

    /// <summary>
    /// 持仓日期。
    /// </summary>
    public enum PositionDateType : byte
    {
        /// <summary>
        /// 当日。
        /// </summary>
        Today = (byte)'1',
        /// <summary>
        /// 非当日。
        /// </summary>
        History,

    }

    /// <summary>
    /// 成交量类型。
    /// </summary>
    public enum VolumeConditionType : byte
    {
        /// <summary>
        /// 任何数量。
        /// </summary>
        AV = (byte)'1',
        /// <summary>
        /// 最小数量。
        /// </summary>
        MV,
        /// <summary>
        /// 全部数量。
        /// </summary>
        CV,

    }

}
