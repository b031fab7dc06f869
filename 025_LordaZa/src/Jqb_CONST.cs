namespace LordaZa
{
    /// <summary>
    /// Texts of directions, offsets, hedge flags, trade and price-source types that CtpEnumHelp
    /// reads back into CTP enums.
    /// </summary>
    public class Jqb_CONST
    {
        public const string Duo_Open = "开仓多";
        public const string Kong_Open = "开仓空";
        public const string Kai_Open = "开仓";
        public const string Ping_Close = "平仓";
        public const string QiangPing_ForceClose = "强平";
        public const string PingJin_CloseToday = "平今";
        public const string CloseYesterday = "平昨";
        public const string TouJi_Speculation = "投机";
        public const string TaoBao_BottomLine = "套保";
        public const string NormalTrade = "普通成交";
        public const string AndThenDual = "期权执行";
        public const string CrossWeightDual = "OTC成交";
        public const string TwoCrossWeightDual = "期转现衍生成交";
        public const string tradeType4 = "组合衍生成交";
        public const string PriceSourceTypePrice1 = "买委托价";
    }
}
