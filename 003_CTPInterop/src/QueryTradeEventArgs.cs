/*
 * Event arguments holding one trade struct, with response info, request ID and last-response flag
 * passed to CTPEventArgs.
 */
using SolbeTix;

namespace CTPInterop
{
    public class QueryTradeEventArgs : CTPEventArgs
    {
        public CThostFtdcTradeField Trade;
        internal QueryTradeEventArgs(CThostFtdcTradeField trade, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            Trade = trade;
        }
    }
}
