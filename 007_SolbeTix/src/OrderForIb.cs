namespace SolbeTix
{
    /// <summary>
    /// An order for Interactive Brokers (IB) that a formula asks the client to place.
    /// </summary>
    public class OrderForIb
    {
        public string Action;
        public int TotalQuantity;
        public string OrderType;
        public double LmtPrice;
    }
}
