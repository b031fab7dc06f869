using System;
using System.Runtime.InteropServices;

namespace CTPInterop
{
    /// <summary>
    /// 回调函数
    /// </summary>
    /// <param name="pTransferQryDetailRsp"> The p rsp transf qry detail.</param>
    /// <param name="pRspInfo">返回结果</param> 
    /// <param name="nRequestID"> The n request ID.</param>
    /// <param name="bIsLast"> The b is last.
    ///是否最后一行
    /// </param>
    internal delegate void TransferQryDetailCallback(
    System.IntPtr pTransferQryDetailRsp,
    System.IntPtr pRspInfo,
    int nRequestID,
    [MarshalAs(UnmanagedType.U1)]
        bool bIsLast);
}
