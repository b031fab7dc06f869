namespace LordaZa
{
    /// <summary>
    /// CTP offset-flag codes of an order (开仓 open, 平仓 close, 平今 close today) as the broker
    /// sends them, and the hedge-flag labels shown for an order.
    /// </summary>
    public class JqbCTPConst
    {
        public const string 开仓 = "0";
        public const string 平仓 = "1";
        public const string 平今 = "3";
        public const string 投机 = "投机";
        public const string 套保 = "套保";
    }
}
