/*
 * Event arguments that only forward response info, request ID and last-response flag to
 * CTPEventArgs, adding no fields.
 */
using System;

namespace CTPInterop
{
    public class QuerySettlementInfoConfirmEventArgs : CTPEventArgs
    {
        internal QuerySettlementInfoConfirmEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
        }
    }
}
