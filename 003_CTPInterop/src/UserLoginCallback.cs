using System;
using System.Runtime.InteropServices;

namespace CTPInterop
{
    /// <summary>
    /// 回调函数
    /// </summary>
    /// <param name="pRspUserLogin"> The p rsp user login.</param>
    /// <param name="pRspInfo">返回结果</param> 
    /// <param name="nRequestID"> The n request ID.</param>
    /// <param name="bIsLast"> The b is last.
    ///是否最后一行
    /// </param>
    internal delegate void UserLoginCallback(
        System.IntPtr pRspUserLogin,
        System.IntPtr pRspInfo,
        int nRequestID,
        [MarshalAs(UnmanagedType.U1)]
        bool bIsLast);
}
