/*
 * Holds one trading notice info struct; the class declares no base type, so it carries no response
 * info or request ID.
 */
using SolbeTix;

namespace CTPInterop
{
    public class ReturnTradingNoticeEventArgs
    {
        public CThostFtdcTradingNoticeInfoField TradingNoticeInfo;
        internal ReturnTradingNoticeEventArgs(CThostFtdcTradingNoticeInfoField tradingNoticeInfo)
        {
            TradingNoticeInfo = tradingNoticeInfo;
        }
    }
}
