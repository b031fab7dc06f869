/*
 * Event arguments holding one input order struct, with response info, request ID and last-response
 * flag passed to CTPEventArgs.
 */
using SolbeTix;

namespace CTPInterop
{
    public class OrderInsertEventArgs : CTPEventArgs
    {
        public CThostFtdcInputOrderField Order;
        internal OrderInsertEventArgs(CThostFtdcInputOrderField order, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            Order = order;
        }
    }
}
