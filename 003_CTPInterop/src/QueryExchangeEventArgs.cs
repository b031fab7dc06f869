/*
 * Event arguments holding one exchange struct, with response info, request ID and last-response
 * flag passed to CTPEventArgs.
 */
using SolbeTix;

namespace CTPInterop
{
    public class QueryExchangeEventArgs : CTPEventArgs
    {
        public CThostFtdcExchangeField Exchange;
        internal QueryExchangeEventArgs(CThostFtdcExchangeField exchange, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            Exchange = exchange;
        }
    }
}
