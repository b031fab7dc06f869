using System.Runtime.InteropServices;

namespace SolbeTix
{
    /// <summary>
    /// 投资者持仓 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CThostFtdcInvestorPositionField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        public PositionDirectionType PosiDirection;
        public HedgeFlagType HedgeFlag;
        public PositionDateType PositionDate;
        public int YdPosition;
        public int Position;
        public int LongFrozen;
        public int ShortFrozen;
        public int OpenVolume;
        public int CloseVolume;
        public double PositionCost;
        public double UseMargin;
        public double CloseProfit;
        public double PositionProfit;
        public double PreSettlementPrice;
        public double SettlementPrice;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string TradingDay;
        public double OpenCost;
        public double ExchangeMargin;
        public double CloseProfitByDate;
        public double CloseProfitByTrade;
        public int TodayPosition;
        public double MarginRateByMoney;
        public double MarginRateByVolume;
    }
}
