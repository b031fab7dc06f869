/*
 * Event arguments holding one trading account struct in Account, with response info, request ID
 * and last-response flag passed to CTPEventArgs.
 */
using SolbeTix;

namespace CTPInterop
{
    public class QueryTradingAccountEventArgs : CTPEventArgs
    {
        public CThostFtdcTradingAccountField Account;
        internal QueryTradingAccountEventArgs(CThostFtdcTradingAccountField account, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            Account = account;
        }
    }
}
