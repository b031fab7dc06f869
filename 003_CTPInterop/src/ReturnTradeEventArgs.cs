/*
 * Wraps one trade struct, using the parameterless CTPEventArgs constructor with no response info
 * or request ID.
 */
using SolbeTix;

namespace CTPInterop
{
    public class ReturnTradeEventArgs : CTPEventArgs
    {
        public CThostFtdcTradeField Trade;
        internal ReturnTradeEventArgs(CThostFtdcTradeField trade) :
            base()
        {
            Trade = trade;
        }
    }
}
