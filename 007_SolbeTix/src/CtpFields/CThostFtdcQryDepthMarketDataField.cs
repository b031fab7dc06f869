using System.Runtime.InteropServices;

namespace SolbeTix
{
    /// <summary>
    /// 查询行情 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CThostFtdcQryDepthMarketDataField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
    }
}
