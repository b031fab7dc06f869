/*
 * Holds what one run returns: an error message, a directory name, the settings and parameters
 * used, a summary of figures, and two lists of string-array rows. YouHuaReturnClassHelp builds
 * that summary by copying the current static totals of ReportHomeJiShuanHelp. It must therefore
 * run after those totals are computed for the run and before they are overwritten for the next
 * one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using SolbeTix;

namespace RalneDex
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract()]
    public class YouHuaReturnClass
    {

        [DataMember()]
        public string errorMsg;

        [DataMember()]
        public string directoryName;


        [DataMember()]
         public YouHuaBaseInfo youHuaBaseInfo;


        [DataMember()]
         public List<CanShu> canShuList;

     
        [DataMember()]
         public YouHuaReturnZiDuanClass youHuaReturnZiDuan;

        [DataMember()]
         public List<string[]> orderMinXiDataGridStringSzList;

        [DataMember()]
         public List<string[]> obrivexQuanYiList;
    }


    /// <summary>
    /// The summary figures of one run. Each field name carries both an English and a Chinese label.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract()]
    public class YouHuaReturnZiDuanClass
    {
        //盈利总结
        /// <summary>
        /// 结束资金
        /// </summary>
     [DataMember()]
     public double balanceEnd结束资金;

        /// <summary>
        /// 总净盈利
        /// </summary>
        [DataMember()]
        public double SummaryProfit总净盈利;

        /// <summary>
        /// 交易总数
        /// </summary>
        [DataMember()]
        public int SummaryTrades交易总数;

        /// <summary>
        /// 盈亏比
        /// </summary>
        [DataMember()]
        public double ProfitFactor盈亏比;

        /// <summary>
        /// 预期盈亏
        /// </summary>
        [DataMember()]
        public double ExpectedPayoff预期盈亏;


        /// <summary>
        /// 最大回撤或余额减半
        /// </summary>
        [DataMember()]
        public double MaxDrawdown最大亏损;


        /// <summary>
        /// 最大回撤比例或余额减半比例
        /// </summary>
        [DataMember()]
        public double MaxDrawdownPercent最大亏损比例;

        /// <summary>
        /// 预期盈亏/最大回撤
        /// </summary>
        [DataMember()]
        public double YingLiNengLi盈利能力;

        /// <summary>
        /// 获胜的交易总数 /总交易数
        /// </summary>
        [DataMember()]
        public double Profitkoef胜率;


        /// <summary>
        /// 地域打分
        /// </summary>
        [DataMember()]
        public string Region;

        /// <summary>
        /// Prints seven of the figures, each preceded by a CRLF and a label, so the text begins
        /// with a line break. YingLiNengLi, Profitkoef and Region are not printed.
        /// </summary>
        public override string ToString()
        {
            return string.Concat(

                    "\r\n结束资金：",
                    balanceEnd结束资金.ToString(),
                    "\r\n总净盈利：",
                    SummaryProfit总净盈利.ToString(),
                    "\r\n交易总数：",
                    SummaryTrades交易总数.ToString(),
                    "\r\n盈亏比：",
                    ProfitFactor盈亏比.ToString(),
                    "\r\n预期盈亏：",
                    ExpectedPayoff预期盈亏.ToString(),
                    "\r\n最大亏损：",
                    MaxDrawdown最大亏损.ToString(),
                    "\r\n最大亏损比例：",
                    MaxDrawdownPercent最大亏损比例.ToString()

                    )
                    ;
        }


    }


              //结算函数 方法
        public class YouHuaReturnClassHelp
        {



            /// <summary>
            /// Copies nine figures from the static fields of ReportHomeJiShuanHelp into a new
            /// object. The values are read at call time, so later changes to those statics do not
            /// affect the result.
            /// </summary>
            public static YouHuaReturnZiDuanClass ObrivexYouHuaReturnZiDuanFuZhi()
            {


                // A new instance on each call, so separate runs never share a summary object.
                YouHuaReturnZiDuanClass youHuaReturnZiDuanClass = new YouHuaReturnZiDuanClass();


                youHuaReturnZiDuanClass.balanceEnd结束资金 = ReportHomeJiShuanHelp.balanceEnd结束资金;





                youHuaReturnZiDuanClass.SummaryProfit总净盈利 = ReportHomeJiShuanHelp.SummaryProfit总净盈利;




                youHuaReturnZiDuanClass.SummaryTrades交易总数 = ReportHomeJiShuanHelp.SummaryTrades交易总数;





                youHuaReturnZiDuanClass.ProfitFactor盈亏比 = ReportHomeJiShuanHelp.ProfitFactor盈亏比;





                youHuaReturnZiDuanClass.ExpectedPayoff预期盈亏 = ReportHomeJiShuanHelp.ExpectedPayoff预期盈亏;





                youHuaReturnZiDuanClass.MaxDrawdown最大亏损 = ReportHomeJiShuanHelp.MaxDrawdown最大亏损;





                youHuaReturnZiDuanClass.MaxDrawdownPercent最大亏损比例 = ReportHomeJiShuanHelp.MaxDrawdownPercent最大亏损比例;





                youHuaReturnZiDuanClass.YingLiNengLi盈利能力 = ReportHomeJiShuanHelp.YingLiNengLi盈利能力;





                youHuaReturnZiDuanClass.Profitkoef胜率 = ReportHomeJiShuanHelp.Profitkoef胜率;




                // Region is never set here and stays null.
                return youHuaReturnZiDuanClass;




            }




        }
}
