namespace SolbeTix
{
    /// <summary>
    /// A fill as the broker reports it, with the strategy that sent the order.
    /// </summary>
    public class Trade
    {
        public string InstrumentID;
        public string Sender;
    }
}
