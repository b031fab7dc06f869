using SolbeTix;

namespace ObrivexOrder
{
    /// <summary>
    /// A fill (成交单) as the broker reports it.
    /// </summary>
    [System.Serializable]
    public class CtpTrade : CThostFtdcTradeField
    {
    }
}
