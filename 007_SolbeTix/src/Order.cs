using System;

namespace SolbeTix
{
    /// <summary>
    /// An order as the broker reports it, with the strategy that sent it.
    /// </summary>
    [Serializable]
    public class Order : CThostFtdcOrderField
    {
        public string Sender;
    }
}
