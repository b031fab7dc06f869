namespace LordaZa
{
    /// <summary>
    /// The exchange codes CTP records carry in ExchangeID.
    /// </summary>
    public class CtpExchangeId
    {
        public const string SHFE = "SHFE";
        public const string CZCE = "CZCE";
        public const string DCE = "DCE";
        public const string CFFEX = "CFFEX";
        public const string INE = "INE";
    }
}
