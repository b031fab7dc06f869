namespace SolbeTix
{
    /// <summary>
    /// A fill as the broker reports it (the CTP trade record), with the strategy that sent the order.
    /// </summary>
    public class Trade : CThostFtdcTradeField
    {
        public string Sender;
    }
}
