/*
 * Event arguments holding one order action struct, with response info, request ID and
 * last-response flag passed to CTPEventArgs.
 */
using SolbeTix;

namespace CTPInterop
{
    public class OrderActionEventArgs : CTPEventArgs
    {
        public CThostFtdcOrderActionField OrderAction;
        internal OrderActionEventArgs(CThostFtdcOrderActionField orderAction, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            OrderAction = orderAction;
        }
    }
}
