/*
 * Event arguments holding one trading code struct in TradingCode, with response info, request ID
 * and last-response flag passed to CTPEventArgs.
 */
using SolbeTix;

namespace CTPInterop
{
    public class QueryTradingCodeEventArgs : CTPEventArgs
    {
        public CThostFtdcTradingCodeField TradingCode;
        internal QueryTradingCodeEventArgs(CThostFtdcTradingCodeField tradingCode, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            TradingCode = tradingCode;
        }
    }
}
