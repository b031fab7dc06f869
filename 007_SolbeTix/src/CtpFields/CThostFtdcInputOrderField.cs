using System.Runtime.InteropServices;

namespace SolbeTix
{
    /// <summary>
    /// 输入报单 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CThostFtdcInputOrderField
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
        [MarshalAs(UnmanagedType.Bool)]
        public bool UserForceClose;
    }
}
