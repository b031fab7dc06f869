namespace SolbeTix
{
    /// <summary>
    /// A position detail (one opening trade) with its strategy (sender) and stop-loss/take-profit.
    /// </summary>
    public class CThostFtdcInvestorPositionDetailFieldExtend : CThostFtdcInvestorPositionDetailField
    {
        public string Sender;
        public double SL;
        public double TP;
    }
}
