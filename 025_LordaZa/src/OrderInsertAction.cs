namespace LordaZa
{
    /// <summary>
    /// One order insert or cancel sent from this program, with who sent it and its SL/TP: a row of the OrderInsertAction table (SqliteHelpForOrder).
    /// </summary>
    public class OrderInsertAction
    {
        public uint time;
        public string dateTime;
        public string sender;
        public long frontId;
        public long sessionId;
        public string orderRef;
        public long index;
        public long count;
        public string insertOrAction;
        public string instrumentId;
        public string direction;
        public string combOffsetFlag;
        public double limitPrice;
        public long volumeTotalOriginal;
        public double sl;
        public double tp;
        public string tradeDateForCloseOrder;
        public string tradeIDForCloseOrder;
        public string directionForCloseOrder;
    }
}
