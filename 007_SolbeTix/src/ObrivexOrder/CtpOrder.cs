using SolbeTix;

namespace ObrivexOrder
{
    /// <summary>
    /// An order (报单) as the broker reports it.
    /// </summary>
    [System.Serializable]
    public class CtpOrder : CThostFtdcOrderField
    {
    }
}
