namespace SolbeTix
{
    /// <summary>
    /// A trade return with the strategy (sender) that placed its order and the position it closes.
    /// </summary>
    public class CThostFtdcTradeFieldExtend : CThostFtdcTradeField
    {
        public string Sender;
        public string TradeDateForCloseOrder;
        public string TradeIDForCloseOrder;
        public string DirectionForCloseOrder;
    }
}
