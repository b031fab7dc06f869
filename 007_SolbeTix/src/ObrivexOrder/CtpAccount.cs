using SolbeTix;

namespace ObrivexOrder
{
    /// <summary>
    /// CTP trading account (资金账户).
    /// </summary>
    [System.Serializable]
    public class CtpAccount : CThostFtdcTradingAccountField
    {
    }
}
