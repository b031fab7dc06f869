/*
 * Event arguments holding one investor position detail struct in PositionDetail, with response
 * info, request ID and last-response flag forwarded to the CTPEventArgs base.
 */
using SolbeTix;

namespace CTPInterop
{
    public class QueryInvestorPositionDetailEventArgs : CTPEventArgs
    {
        public CThostFtdcInvestorPositionDetailField PositionDetail;
        internal QueryInvestorPositionDetailEventArgs(CThostFtdcInvestorPositionDetailField positionDetail, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            PositionDetail = positionDetail;
        }
    }
}
