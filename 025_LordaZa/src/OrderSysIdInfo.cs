namespace LordaZa
{
    /// <summary>
    /// What this program knows of an order by its exchange order number (OrderSysID): the strategy
    /// that sent it, its stop-loss/take-profit and the position it closes. Trades carry only the
    /// OrderSysID, so their sender is looked up here.
    /// </summary>
    public class OrderSysIdInfo
    {
        public string sender;
        public double sl;
        public double tp;
        public string tradeDateForCloseOrder;
        public string tradeIDForCloseOrder;
        public string directionForCloseOrder;
    }
}
