/*
 * Event arguments for one order struct, built three ways: with response info, request ID and
 * last-response flag passed to CTPEventArgs, with the order alone, or empty.
 */
using SolbeTix;

namespace CTPInterop
{
    public class ReturnOrderEventArgs : CTPEventArgs
    {
        public CThostFtdcOrderField Order;
        internal ReturnOrderEventArgs(CThostFtdcOrderField order, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            Order = order;
        }
        /// <summary>
        /// Uses the parameterless CTPEventArgs constructor, so no response info or request ID is
        /// supplied.
        /// </summary>
        internal ReturnOrderEventArgs(CThostFtdcOrderField order) :
            base()
        {
            Order = order;
        }
        /// <summary>
        /// Order keeps its default value here.
        /// </summary>
        internal ReturnOrderEventArgs() :
          base()
        {
        }
    }
}
