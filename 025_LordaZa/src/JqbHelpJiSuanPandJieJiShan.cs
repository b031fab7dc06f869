using System.Collections.Generic;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// 收到股票报价后的计算: 按标签整理本批报价(每个标签取最后一条), 供分钟和日线计算使用.
    /// 委托成交/平仓的两项检查属于另一版本的股票下单, 树里没有它们的对象, 此处不做事(README).
    /// </summary>
    public class JqbHelpJiSuanPandJieJiShan
    {
        public static void JqbChiCangViewAndTreeViewForGridView(List<ObrivexReport> jqbReportList, Dictionary<int, ObrivexReport> jqbReportDict)
        {
            foreach (ObrivexReport obrivexReport in jqbReportList)
            {
                jqbReportDict[obrivexReport.mlabel] = obrivexReport;
            }
        }

        public static void JqbCaclOpenOrderSuccessOnReptInfoChange(Window1 window, Dictionary<int, ObrivexReport> jqbReportDict)
        {
        }

        public static void JqbTheOrderCloseOnSomeWhat(Window1 window, List<ObrivexReport> jqbReportList)
        {
        }
    }
}
