using System.Collections.Generic;

namespace LordaZa
{
    /// <summary>The option lists the model tab's description ends with (Window1.TradingModelDescription): code, guide-price and book options.</summary>
    public static class q_CommonHs
    {
        public static List<QuanJuJiHeOptionModel> obrivexAllDaiMaOptionModels = new List<QuanJuJiHeOptionModel>();
        public static List<QuanJuJiHeOptionModel> obrivexAllZhiDaoJiaOptionModels = new List<QuanJuJiHeOptionModel>();
        public static List<QuanJuJiHeOptionModel> bookOptionModels = new List<QuanJuJiHeOptionModel>();
    }
}
