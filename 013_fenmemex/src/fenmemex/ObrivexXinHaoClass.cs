/*
 * Defines five Chinese text constants for buy, sell, buy-close, sell-close and clear-position
 * signals.
 */
namespace fenmemex
{
    /// <summary>
    /// 信号的相关内容放在此类
    /// </summary>
    public class ObrivexXinHaoClass
    {
        public const string BuyOpenText = "买入";
        public const string obrivexXinHaoSellOpen = "卖出";
        public const string BuyCloseText = "买单平";
        public const string obrivexXinHaoSellClose = "卖单平";
        public const string ClearPositionText = "清仓";
    }
}
