namespace SolbeTix
{
    /// <summary>
    /// An order as the broker reports it, with the strategy that sent it.
    /// </summary>
    public class Order
    {
        public string InstrumentID;
        public string ExchangeID;
        public string OrderRef;
        public int FrontID;
        public int SessionID;
        public CTPDirectionType Direction;
        public string CombOffsetFlag;
        public CTPOrderStatusType OrderStatus;
        public int VolumeTotal;
        public string InsertDate;
        public string InsertTime;
        public string Sender;
    }
}
