namespace ObservableClass
{
    /// <summary>
    /// Property names the position-detail rows raise in PropertyChanged; each value is the name of
    /// the property whose setter passes it.
    /// </summary>
    public static class PropertyChange
    {
        public const string tradeID = "TradeID";
        public const string instrument = "InstrumentID";
        public const string direction = "Direction";
        public const string vol = "Vol";
        public const string volClosed = "VolClosed";
        public const string openPrice = "OpenPrice";
        public const string newPrice = "NewestPrice";
        public const string closeProfit = "CloseProfitByDate";
        public const string dynamicByDate = "PositionProfitByDate";
        public const string dynamicByTrade = "PositionProfitByTrade";
        public const string useMargin = "UseMargin";
        public const string hedgeFlag = "HedgeFlagType";
        public const string jiaoyisuo = "JiaoYiSuo";
        public const string positionType = "PositionType";
        public const string opentime = "OpenDataTime";
        public const string lastSettlementPrice = "LastSettlementPrice";
        public const string sender = "Sender";
        public const string sl = "SL";
        public const string tp = "TP";
    }
}
