namespace LordaZa
{
    /// <summary>
    /// 期货板块的键和交易模型列表的表头、绑定路径、菜单文字. A sector key is its own name, as no other text for it is
    /// in the tree.
    /// </summary>
    public static class JqbCsConstMethodQiHuoClass
    {
        public const string JqbZhongMeiBankuai = "ZhongMeiBankuai";
        public const string JqbOtherBankuai = "OtherBankuai";
        public const string JqbUsdAndGoldBasedankuai = "UsdAndGoldBasedankuai";
        public const string JqbOtherEGHeJrJsSzBankuai = "OtherEGHeJrJsSzBankuai";
        public const string JqbOtherYhJjCnBonBankuai = "OtherYhJjCnBonBankuai";
        public const string JqbMetalsAndCrudeBankuai = "MetalsAndCrudeBankuai";

        /// <summary>
        /// 交易模型列表的表头.
        /// </summary>
        public const string JqbMoXingCeLueHeader = "模型策略";

        /// <summary>
        /// 交易模型列表显示的属性(JqbJiaoYiMoXingNameClass.MoXingName).
        /// </summary>
        public const string JqbMethodNameFrameUI = "MoXingName";

        /// <summary>
        /// 交易模型列表右键菜单: 打开模型管理.
        /// </summary>
        public const string JqbSecondObj = "模型管理";
    }
}
