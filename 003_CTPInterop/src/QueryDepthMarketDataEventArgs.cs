/*
 * Event arguments that forward response info, request ID and last-response flag to CTPEventArgs,
 * adding no fields.
 */
using System;

namespace CTPInterop
{
    public class QueryDepthMarketDataEventArgs : CTPEventArgs
    {
        internal QueryDepthMarketDataEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
        }
    }
}
