namespace LordaZa.WaiPan
{
    /// <summary>
    /// 时区ID
    /// </summary>
    public class TimeZoneId
    {
        /// <summary>
        /// 中国cst
        /// </summary>
        public const string China = "China Standard Time";
        /// <summary>
        /// 美国est
        /// </summary>
        public const string America = "Eastern Standard Time";
        /// <summary>
        /// 日本jst
        /// </summary>
        public const string Japan = "Tokyo Standard Time";
        /// <summary>
        /// 法国德国cet
        /// </summary>
        public const string FranchAndGermany = "Romance Standard Time";
        /// <summary>
        /// 英国
        /// </summary>
        public const string England = "GMT Standard Time";
    }

    /// <summary>
    /// 左侧树增添品种的依赖代名词头
    /// </summary>
    public class LeiBieForHead
    {
        /// <summary>
        /// 外汇
        /// </summary>
        public const string CASH = "外汇";
        /// <summary>
        /// 指数
        /// </summary>
        public const string INDEX = "指数";
        /// <summary>
        /// 期货
        /// </summary>
        public const string FUT = "期货";
        /// <summary>
        /// 期权
        /// </summary>
        public const string OPT = "期权";
        /// <summary>
        /// 500强及其他
        /// </summary>
        public const string QIANG500 = "500强及其他";
        /// <summary>
        /// 港股
        /// </summary>
        public const string GANGGU = "港股";
        /// <summary>
        /// 中国海外
        /// </summary>
        public const string CHINAINHAIWAI = "中国海外股票";
        /// <summary>
        /// 内地在港
        /// </summary>
        public const string CHINAINGANG = "内地在港股票";
        /// <summary>
        /// 自定义
        /// </summary>
        public const string DIY = "自定义品种";
    }

    /// <summary>
    /// 左侧树增添品种的依赖代名头,名字
    /// </summary>
    public class LeiBieForName
    {
        /// <summary>
        /// 外汇
        /// </summary>
        public const string CASH = "treeviewForCash";
        /// <summary>
        /// 指数
        /// </summary>
        public const string INDEX = "treeviewForIndex";
        /// <summary>
        /// 期货
        /// </summary>
        public const string FUT = "treeviewForFut";
        /// <summary>
        /// 期权
        /// </summary>
        public const string OPT = "treeviewForOpt";
        /// <summary>
        /// 500强及其他
        /// </summary>
        public const string QIANG500 = "treeviewFor500qiang";
        /// <summary>
        /// 港股
        /// </summary>
        public const string GANGGU = "treeviewForGangGu";
        /// <summary>
        /// 中国海外
        /// </summary>
        public const string CHINAINHAIWAI = "treeviewForChinaInGlobex";
        /// <summary>
        /// 内地在港
        /// </summary>
        public const string CHINAINGANG = "treeviewForChinaInGang";
        /// <summary>
        /// 自定义
        /// </summary>
        public const string DIY = "treeviewForDiy";
    }

    /// <summary>
    /// 历史数据类型
    /// </summary>
    public class WhatToShow
    {
        /// <summary>
        /// 用于任何通用证券和期货合约
        /// </summary>
        public const string TRADESForGen = "TRADES";
        /// <summary>
        /// 用于外汇交易理想的选择
        /// </summary>
        public const string MIDPOINTForIdeal = "MIDPOINT";
    }

    /// <summary>
    /// 数据的粒度设置
    /// </summary>
    public class BarSize
    {
        /// <summary>
        /// 每天为期一天
        /// </summary>
        public const string DayOne = "1 DAY";
        /// <summary>
        /// 一分钟
        /// </summary>
        public const string MinOne = "1 Min";
        /// <summary>
        /// 十五秒
        /// </summary>
        public const string Sec15 = "15 secs";
    }

    /// <summary>
    /// 归结时间
    /// </summary>
    public class UseRth
    {
        /// <summary>
        /// 使用RTH
        /// </summary>
        public const int useRth1 = 1;
    }

    /// <summary>
    /// 日期格式
    /// </summary>
    public class FormatData
    {
        /// <summary>
        /// 日期作为纪元（从1970年1月1日）秒
        /// </summary>
        public const int formatData2 = 2;
    }
}
