/*
 * Event arguments holding one order struct, with response info, request ID and last-response flag
 * passed to CTPEventArgs.
 */
using SolbeTix;

namespace CTPInterop
{
    public class QueryOrderEventArgs : CTPEventArgs
    {
        public CThostFtdcOrderField Order;
        internal QueryOrderEventArgs(CThostFtdcOrderField order, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            Order = order;
        }
    }
}
