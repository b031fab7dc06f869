/*
 * Event arguments holding one investor position struct in InvestorPosition, with response info,
 * request ID and last-response flag forwarded to the CTPEventArgs base.
 */
using SolbeTix;

namespace CTPInterop
{
    public class QueryInvestorPositionEventArgs : CTPEventArgs
    {
        public CThostFtdcInvestorPositionField InvestorPosition;
        internal QueryInvestorPositionEventArgs(CThostFtdcInvestorPositionField investorPosition, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            InvestorPosition = investorPosition;
        }
    }
}
