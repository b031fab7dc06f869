using System.Runtime.InteropServices;

namespace SolbeTix
{
    /// <summary>
    /// 投资者 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CThostFtdcInvestorField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string InvestorID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 81)]
        public string InvestorName;
    }
}
