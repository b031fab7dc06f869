namespace LordaZa
{
    /// <summary>
    /// One order return: a row of the Order table (SqliteHelpForOrder).
    /// </summary>
    public class OrderForSqlite
    {
        public uint time;
        public string dateTime;
        public string sender;
        public long frontId;
        public long sessionId;
        public string orderRef;
        public string orderSysID;
        public string instrumentId;
        public string direction;
        public string combOffsetFlag;
        public double limitPrice;
        public long volumeTotalOriginal;
        public long volumeTotal;
        public long volumeTraded;
        public string orderStatus;
        public string statusMsg;
        public string combHedgeFlag;
    }
}
