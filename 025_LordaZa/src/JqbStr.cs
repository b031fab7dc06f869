namespace LordaZa
{
    /// <summary>
    /// Texts of the label trees: the category names (the headers of the nine category nodes of
    /// Window1.xaml, in the order of leiBieList) and the status-bar texts of the tree menu.
    /// </summary>
    public static class JqbStr
    {
        public const string cash = "现货";
        public const string index = "现指期";
        public const string futures = "外期盘";
        public const string options = "局外盘";
        public const string hongJunQiangQiang = "500强";
        public const string gangGuQiangQiang = "中概股";
        public const string zhongGuoZaiGlobexSeriesName = "环球中塑机";
        public const string gangGuZhongGuoQiQiu = "港股中塑机";
        public const string myLovePingZhongSeriesName = "国内期盘";

        public const string up = "提示: ";
        public const string upColonSpace = "提示: ";
        public const string zeng = "增加";
        public const string shanMingChengWei = "标签为";
        public const string zhiBiaoSeriesName = " ";
        public const string shanPingZhong = "品种";
        public const string heTuXingBanKuai = "的图形版块 ";
        public const string MaybeAsk = "已有";
        public const string shangJiJinRiBenZhiBiao = "再次打开";
        public const string name = "名称";
    }
}
