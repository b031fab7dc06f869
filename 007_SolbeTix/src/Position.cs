namespace SolbeTix
{
    /// <summary>
    /// A position of one instrument and direction (the CTP investor-position record), with the strategy that holds it.
    /// </summary>
    public class Position : CThostFtdcInvestorPositionField
    {
        public string Sender;
    }
}
