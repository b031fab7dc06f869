/*
 * Wraps one depth market data struct as plain EventArgs, without response info, request ID or
 * last-response flag.
 */
using System;
using SolbeTix;

namespace CTPInterop
{
    public class DepthMarketDataEventArgs : EventArgs
    {
        public CThostFtdcDepthMarketDataField DepthMarketData;
        internal DepthMarketDataEventArgs(CThostFtdcDepthMarketDataField depthMarketData) :
            base()
        {
            DepthMarketData = depthMarketData;
        }
    }
}
