using System.Runtime.InteropServices;

namespace SolbeTix
{
    /// <summary>
    /// 响应信息 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CThostFtdcRspInfoField
    {
        public int ErrorID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 81)]
        public byte[] ErrorMsg;
    }
}
