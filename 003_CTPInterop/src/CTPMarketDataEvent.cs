using System;
using System.Security;
using System.Security.Permissions;

namespace CTPInterop
{
    // called when depth market data is returned
    public delegate void DepthMarketDataEventHandler(CTPMarketData marketData, DepthMarketDataEventArgs args);

    /// <summary>
    /// Native code hands a raw pointer to the depth market data record; it must be marshalled into
    /// a managed type before any public event is raised.
    /// </summary>
    internal delegate void DepthMarketDataCallback(IntPtr pDepthMarketData);

}
