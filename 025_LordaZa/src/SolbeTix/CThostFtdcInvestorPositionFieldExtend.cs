namespace SolbeTix
{
    /// <summary>
    /// A position of one strategy (sender).
    /// </summary>
    public class CThostFtdcInvestorPositionFieldExtend : CThostFtdcInvestorPositionField
    {
        public string Sender;
    }
}
