/*
 * Holds one instrument status struct; the class declares no base type, so it carries no response
 * info or request ID.
 */
using SolbeTix;

namespace CTPInterop
{
    public class ReturnInstrumentStatusEventArgs
    {
        public CThostFtdcInstrumentStatusField InstrumentStatus;
        internal ReturnInstrumentStatusEventArgs(CThostFtdcInstrumentStatusField instrumentStatus)
        {
            InstrumentStatus = instrumentStatus;
        }
    }
}
