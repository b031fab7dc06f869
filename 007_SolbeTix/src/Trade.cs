using System;

namespace SolbeTix
{
    /// <summary>
    /// A fill as the broker reports it, with the strategy that sent the order.
    /// </summary>
    [Serializable]
    public class Trade : CThostFtdcTradeField
    {
        public string Sender;
    }
}
