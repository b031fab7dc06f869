using System.Collections.Generic;
using System.Linq;
using SolbeTix;

namespace DorbeVel
{
    public static class ObrivexMethodHelp
    {
        /// <summary>
        /// 权益图形用的历史: 时间不早于 timeStart
        /// </summary>
        public static List<ObrivexHistory> ObrivexHistoryListForQuanYi(int label, uint timeStart, List<ObrivexHistory> historyList)
        {
            return historyList.Where(history => history.mtime >= timeStart).ToList();
        }

        /// <summary>
        /// 权益图形用的报表: 时间不早于 timeStart, 每条报表为一根开高低收都是最新价的K线
        /// </summary>
        public static List<ObrivexHistory> ObrivexReportListForQuanYi(int label, uint timeStart, List<ObrivexReportForClientDict> reportList)
        {
            return reportList.Where(report => report.mtime >= timeStart).Select(report => new ObrivexHistory
            {
                mtime = report.mtime,
                mfOpen = report.mfNewPrice,
                mfHigh = report.mfNewPrice,
                mfLow = report.mfNewPrice,
                mfClose = report.mfNewPrice,
                mfVolume = report.mfVolume,
                mfAmount = report.mfAmount
            }).ToList();
        }
    }
}
