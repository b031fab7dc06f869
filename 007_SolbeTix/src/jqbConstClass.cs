namespace SolbeTix
{
    /// <summary>
    /// 行情表的常量: 当前行情表是股票("A")还是期货("B"), 板块菜单项的标题前缀和名称里的分隔符.
    /// </summary>
    public class jqbConstClass
    {
        public const string JqbAppNameMiaoJing = "A";
        public const string JqbAppNameQiHuo = "B";
        public const string VaribaleFortianJiaBtnInMenuItem = "板块";
        public const string JqbCellButton20150114 = "_";
    }
}
