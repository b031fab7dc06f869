/*
 * Event arguments holding one instrument margin-rate struct in the lowercase public field
 * instrumentMarginRate, with response info, request ID and last-response flag forwarded to
 * CTPEventArgs.
 */
using SolbeTix;

namespace CTPInterop
{
    public class QueryInstrumentMarginRateEventArgs : CTPEventArgs
    {
        public CThostFtdcInstrumentMarginRateField instrumentMarginRate;
        internal QueryInstrumentMarginRateEventArgs(CThostFtdcInstrumentMarginRateField instrumentMarginRate, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.instrumentMarginRate = instrumentMarginRate;
        }
    }
}
