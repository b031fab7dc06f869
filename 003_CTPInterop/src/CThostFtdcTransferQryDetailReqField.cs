/*
 * Holds one fixed-width account string passed by value to native code for a transfer-detail query.
 */
using System.Runtime.InteropServices;

namespace CTPInterop
{
    /// <summary>
    /// Sequential layout matches the native struct; ByValTStr with SizeConst 13 fits at most 12
    /// characters plus a terminator.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CThostFtdcTransferQryDetailReqField
    {
        ///投资者帐号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string FutureAccount;
    }
}
