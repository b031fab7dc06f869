using System.Runtime.InteropServices;

namespace SolbeTix
{
    /// <summary>
    /// 深度行情 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CThostFtdcDepthMarketDataField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string TradingDay;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        public double LastPrice;
        public int Volume;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string UpdateTime;
        public double BidPrice1;
        public int BidVolume1;
        public double AskPrice1;
        public int AskVolume1;
    }
}
