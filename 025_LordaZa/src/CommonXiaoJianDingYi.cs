namespace LordaZa
{
    /// <summary>
    /// The pieces the model tab (Window1.TradingModelDescription ObrivexMoXingCheckChangedEvent) builds a model's call description from:
    /// separators and numbers as their names say; display words, which have no source, are empty.
    /// </summary>
    public static class CommonXiaoJianDingYi
    {
        public const string MaoHaoKongGe = ": ";
        public const string maoHaoKONGGE = ": ";
        public const string DianFenGeFu = ".";
        public const string kongGe = " ";
        public const string yinHao = "\"";
        public const string kuoHaoYouBanShu = ")";
        public const string tabe = "\t";
        // the related-label box is read back split on '/' into numbers: a period number, then the separator
        public const string zhuYinFenGeFu = "/";
        public const string periodForHuan15 = "15";
        public const int fourxingChuLiCount = 4;
        public const string XingLeiQi = "";
        public const string daoRu = "";
        public const string NetTiaoYongFenGeFu = "";
        public const string MatlabTiaoYongFenGeFu = "";
        public const string zhuYinYongYuBiaoShiXingLeiBeiAn = "";
        public const string pingZhongDaiMa = "";
        public const string BingGouXuanDingYiCount1 = "";
        public const string xiedanpingZhongBuShiZiDingYi = "";
        public const string XuYaoShuRu1 = "";
        public const string XuYaoShuRu2 = "";
        public const string gongxuanzeyigezhongguoqiguanglei1 = "";
        public const string kuohao3 = "";
        public const string danxuan = "";
        public const string buHeFaTiShi = "";
        public const string YouManZuShuRuFuHeShuChu = "";
        public const string MoxingDeShuRuWenBen = "";
        public const string DaiMaZhouQi = "";
        public const string ShangPinQiHuo = "";
        public const string QiHuoPingPai = "";
        public const string DiFangJiChaZhouQi = "";
        public const string GuPiaoZhouQi = "";
        public const string JiJinPingPai = "";
        public const string ZhiShuZhouQi = "";
        public const string WaiHuiZhouQi = "";
        public const string ZhaiQuanDaiKuanCunKuanZhouQi = "";
        public const string JiaGeJieChaMoXing = "";
        public const string SPDMoXing = "";
        public const string PingTanDuMoXing = "";
        public const string JiaGeJieChaJieHePingTanDuMoXing = "";
        public const string QiTaXinXiZhouQi = "";
        public const string ZhiDaoJiaZhouQi = "";
        public const string MairuJiaBiZhi = "";
        public const string MaichuJiaBiZhi = "";
        public const string MairuLiangBiZhi = "";
        public const string MaichuLiangBiZhi = "";
        public const string ChengjiaoJiaBiZhi = "";
        public const string ChengjiaoLiangBiZhi = "";
    }
}
