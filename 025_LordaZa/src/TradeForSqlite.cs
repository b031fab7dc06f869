namespace LordaZa
{
    /// <summary>
    /// One trade return with its sender and the position it closes: a row of the Trade and TradeSender tables (SqliteHelpForOrder).
    /// </summary>
    public class TradeForSqlite
    {
        public uint time;
        public string dateTime;
        public string sender;
        public string brokerID;
        public string investorID;
        public string instrumentID;
        public string orderRef;
        public string userID;
        public string exchangeID;
        public string tradeID;
        public string direction;
        public string orderSysID;
        public string participantID;
        public string clientID;
        public string tradingRole;
        public string exchangeInstID;
        public string offsetFlag;
        public string hedgeFlag;
        public double price;
        public long volume;
        public string tradeDate;
        public string tradeTime;
        public string tradeType;
        public string priceSource;
        public string traderID;
        public string orderLocalID;
        public string clearingPartID;
        public string businessUnit;
        public long sequenceNo;
        public string tradingDay;
        public long settlementID;
        public long brokerOrderSeq;
        public string tradeDateForCloseOrder;
        public string tradeIDForCloseOrder;
        public string directionForCloseOrder;
    }
}
