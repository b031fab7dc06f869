using System.Runtime.InteropServices;

namespace SolbeTix
{
    /// <summary>
    /// 投资者结算结果 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CThostFtdcSettlementInfoField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string TradingDay;
        public int SettlementID;
        public int SequenceNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 501)]
        public string Content;
    }
}
