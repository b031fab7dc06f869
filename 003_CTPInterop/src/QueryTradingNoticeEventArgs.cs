/*
 * Event arguments holding one trading notice struct in TradingNotice, with response info, request
 * ID and last-response flag passed to the CTPEventArgs base.
 */
using SolbeTix;

namespace CTPInterop
{
    public class QueryTradingNoticeEventArgs : CTPEventArgs
    {
        public CThostFtdcTradingNoticeField TradingNotice;
        internal QueryTradingNoticeEventArgs(CThostFtdcTradingNoticeField tradingNotice, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            TradingNotice = tradingNotice;
        }
    }
}
