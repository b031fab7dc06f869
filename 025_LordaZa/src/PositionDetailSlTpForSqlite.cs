namespace LordaZa
{
    /// <summary>
    /// The stop-loss and take-profit set on one position detail (trade): a row of the PositionDetailSlTp table (SqliteHelpForOrder).
    /// </summary>
    public class PositionDetailSlTpForSqlite
    {
        public string tradeDay;
        public string tradeId;
        public string direction;
        public string sender;
        public string instrumentId;
        public double sl;
        public double tp;
        public string orderKeyForSl;
        public string orderKeyForTp;
        public string dateTimeSetSl;
        public string dateTimeSetTp;
    }
}
