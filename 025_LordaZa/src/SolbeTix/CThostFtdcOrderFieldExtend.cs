namespace SolbeTix
{
    /// <summary>
    /// An order return with the strategy (sender) that placed it, its stop-loss/take-profit and the position it closes, and the margin and commission it freezes.
    /// </summary>
    public class CThostFtdcOrderFieldExtend : CThostFtdcOrderField
    {
        public string Sender;
        public double SL;
        public double TP;
        public string TradeDateForCloseOrder;
        public string TradeIDForCloseOrder;
        public string DirectionForCloseOrder;
        public double FrozenMargin;
        public double FrozenCommission;
    }
}
