/*
 * Event arguments holding one instrument commission-rate struct in the lowercase public field
 * instrumentComissionRate, with response info, request ID and last-response flag forwarded to
 * CTPEventArgs.
 */
using SolbeTix;

namespace CTPInterop
{
    public class QueryInstrumentCommissionRateEventArgs : CTPEventArgs
    {
        public CThostFtdcInstrumentCommissionRateField instrumentComissionRate;
        internal QueryInstrumentCommissionRateEventArgs(CThostFtdcInstrumentCommissionRateField instrumentComissionRate, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            this.instrumentComissionRate = instrumentComissionRate;
        }
    }
}
