using System.Collections.Generic;
using SolbeTix;

namespace DorbeVel
{
    public static class toolFunction
    {
        /// <summary>
        /// 本地存储里商品的1秒数据, 作为报价加入 reportList
        /// </summary>
        public static void contentJqbReportDict(int label, string key, List<ObrivexReportForClientDict> reportList,
            object historyList, object reportListOfDay, object qiHuoDayList)
        {
            reportList.AddRange(MainWindow.JqbHistoryListToReportList(LoadHistory.ObrivexHistoryByTableGet(label.ToString(), 1)));
        }
    }
}
