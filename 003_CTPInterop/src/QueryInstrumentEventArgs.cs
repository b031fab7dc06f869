/*
 * Event arguments holding one instrument struct from a query reply, with response info, request ID
 * and last-response flag passed to CTPEventArgs.
 */
using SolbeTix;

namespace CTPInterop
{
    public class QueryInstrumentEventArgs : CTPEventArgs
    {
        public CThostFtdcInstrumentField Instrument;
        internal QueryInstrumentEventArgs(CThostFtdcInstrumentField instrument, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
            Instrument = instrument;
        }
    }
}
