namespace LordaZa
{
    /// <summary>
    /// The short Chinese names of the exchanges (CtpExchangeIdHelp.ExchangeIdChn).
    /// </summary>
    public class LetterFront
    {
        public const string SHFEStr = "上期所";
        public const string CZCEStr = "郑商所";
        public const string DCEStr = "大商所";
        public const string CFFEXStr = "中金所";
    }
}
