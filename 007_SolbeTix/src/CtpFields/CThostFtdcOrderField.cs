using System.Runtime.InteropServices;

namespace SolbeTix
{
    /// <summary>
    /// 报单 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    [System.Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CThostFtdcOrderField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string OrderRef;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string UserID;
        public OrderPriceType OrderPriceType;
        public CTPDirectionType Direction;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] CombOffsetFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] CombHedgeFlag;
        public double LimitPrice;
        public int VolumeTotalOriginal;
        public TimeConditionType TimeCondition;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string GTDDate;
        public VolumeConditionType VolumeCondition;
        public int MinVolume;
        public ContingentConditionType ContingentCondition;
        public double StopPrice;
        public ForceCloseReasonType ForceCloseReason;
        [MarshalAs(UnmanagedType.Bool)]
        public bool IsAutoSuspend;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string BusinessUnit;
        public int RequestID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string OrderLocalID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string ParticipantID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string ClientID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string ExchangeInstID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string TraderID;
        public int InstallID;
        public OrderSubmitStatusType OrderSubmitStatus;
        public int NotifySequence;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string TradingDay;
        public int SettlementID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string OrderSysID;
        public OrderSourceType OrderSource;
        public CTPOrderStatusType OrderStatus;
        public CTPOrderType OrderType;
        public int VolumeTraded;
        public int VolumeTotal;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string InsertDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string InsertTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ActiveTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string SuspendTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string UpdateTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string CancelTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string ActiveTraderID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string ClearingPartID;
        public int SequenceNo;
        public int FrontID;
        public int SessionID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string UserProductInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 81)]
        public byte[] StatusMsg;
        [MarshalAs(UnmanagedType.Bool)]
        public bool UserForceClose;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string ActiveUserID;
        public int BrokerOrderSeq;
    }
}
