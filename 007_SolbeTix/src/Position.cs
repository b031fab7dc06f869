namespace SolbeTix
{
    /// <summary>
    /// A position of one instrument and direction, with the strategy that holds it.
    /// </summary>
    public class Position
    {
        public string InstrumentID;
        public PositionDirectionType PosiDirection;
        public float PositionProfit;
        public string Sender;
    }
}
