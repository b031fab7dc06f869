/*
 * Converts a native response-info pointer into a managed error code and message, decoding the
 * message bytes as GB2312 text.
 */
using System;
using SolbeTix;

namespace CTPInterop
{
    public class CTPResponseInfo
    {
        public int ErrorID;
        public string Message;
        internal CTPResponseInfo(IntPtr pRspInfo)
        {
            var obj = PInvokeUtility<CThostFtdcRspInfoField>.GetObjectFromIntPtr(pRspInfo);
            ErrorID = obj.ErrorID;
            Message = PInvokeUtility.GetGB2312String(obj.ErrorMsg);
        }
    }
}
