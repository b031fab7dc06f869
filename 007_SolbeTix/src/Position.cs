using System;

namespace SolbeTix
{
    /// <summary>
    /// A position as the broker reports it, with the strategy that holds it.
    /// </summary>
    [Serializable]
    public class Position : CThostFtdcInvestorPositionField
    {
        public string Sender;
    }
}
