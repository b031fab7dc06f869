/*
 * Event arguments that only forward response info, request ID and last-response flag to
 * CTPEventArgs, adding no fields of their own.
 */
using System;

namespace CTPInterop
{
    public class QueryInvestorPositionCombineDetailEventArgs : CTPEventArgs
    {
        internal QueryInvestorPositionCombineDetailEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
        }
    }
}
