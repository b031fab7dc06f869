using SolbeTix;

namespace ObrivexOrder
{
    /// <summary>
    /// An order (报单) as the broker reports it.
    /// </summary>
    [System.Serializable]
    public class CtpOrder
    {
        public string InstrumentID;
        public string ExchangeID;
        public int FrontID;
        public int SessionID;
        public string OrderRef;
        public int VolumeTotal;
        public double LimitPrice;
        public CTPOrderStatusType OrderStatus;
    }
}
