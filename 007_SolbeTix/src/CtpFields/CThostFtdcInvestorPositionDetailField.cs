using System.Runtime.InteropServices;

namespace SolbeTix
{
    /// <summary>
    /// 投资者持仓明细 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CThostFtdcInvestorPositionDetailField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string BrokerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        public HedgeFlagType HedgeFlag;
        public CTPDirectionType Direction;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string OpenDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public string TradeID;
        public int Volume;
        public double OpenPrice;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string TradingDay;
        public int SettlementID;
        public TradeType TradeType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string CombInstrumentID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string ExchangeID;
        public double CloseProfitByDate;
        public double CloseProfitByTrade;
        public double PositionProfitByDate;
        public double PositionProfitByTrade;
        public double Margin;
        public double ExchMargin;
        public double MarginRateByMoney;
        public double MarginRateByVolume;
        public double LastSettlementPrice;
        public double SettlementPrice;
        public int CloseVolume;
        public double CloseAmount;
    }
}
