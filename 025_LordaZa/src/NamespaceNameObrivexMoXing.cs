namespace LordaZa
{
    /// <summary>
    /// The model tab's engine types (the "DLL类型" values Window1.TradingModelSwitches stores and reads) and the pieces of its output
    /// description; display words, which have no source, are empty.
    /// </summary>
    public static class NamespaceNameObrivexMoXing
    {
        public const string wsuoRuanJian = "DotNetDll类型";
        public const string wMatlabEngThirdParty = "UMatlabEng类型";
        public const string strMaoHaoKongGe = CommonXiaoJianDingYi.MaoHaoKongGe;
        public const string strDaiMazhiShaoBiao = CommonXiaoJianDingYi.tabe;
        public const string BuFuHeGuiFanGeShi = "";
        public const string strMoXingLogCuoWu = "";
        public const string strBingGouXuanDingYiCount1 = "";
        public const string strxiedanpingZhongBuShiZiDingYi = "";
        public const string strXuYaoShuRu1 = "";
        public const string strXuYaoShuRu2 = "";
        public const string strgongxuanzeyigezhongguoqiguanglei1 = "";
        public const string strkuohao3 = "";
        public const string strdanxuan = "";
        public const string strbuHeFaTiShi = "";
        public const string strYouManZuShuRuFuHeShuChu = "";
        public const string strV2ZiJinTouCun = "";
    }
}
