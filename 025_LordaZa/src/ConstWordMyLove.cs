namespace LordaZa
{
    /// <summary>
    /// Labels the trading grids show for CTP codes (CtpEnumHelp).
    /// </summary>
    public class ConstWordMyLove
    {
        public const string CtpEnumHelpOrderOpen = "开仓";
        public const string CtpEnumHelpOrderClose = "平仓";
        public const string CtpEnumHelpOrderForceClose = "强平";
        public const string CtpEnumHelpCtpBuy = "买";
        public const string CtpEnumHelpCtpSell = "卖";
        public const string CtpEnumHelpCtpDuo = "多";
        public const string CtpEnumHelpSpeculation = "投机";
        public const string haveHedge = "套保";
    }
}
