using System.Collections.Generic;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// The video wall: one instance keeps, per label, the newest bars and quote records the history
    /// replies hand it before the 15:20 cutoff (the lists it listens to).
    /// </summary>
    public class JqbVideoWallSingletonClass
    {
        private static readonly JqbVideoWallSingletonClass instance = new JqbVideoWallSingletonClass();

        public readonly Dictionary<int, List<ObrivexHistory>> jqbHistoryListsDict = new Dictionary<int, List<ObrivexHistory>>();
        public readonly Dictionary<int, List<ObrivexReportForClientDict>> jqbReportsDict = new Dictionary<int, List<ObrivexReportForClientDict>>();
        public readonly Dictionary<int, object> jqbSfgqOfStocksDict = new Dictionary<int, object>();

        public static JqbVideoWallSingletonClass JqbGetVideoWallSingletonInstance()
        {
            return instance;
        }

        /// <summary>
        /// Replaces the label's lists by the given ones; a null list leaves that kind as it was.
        /// Callers on a background thread (sa_backgroundThreadSwitchToUi_RecivedHistotyMain) and on
        /// the UI thread share the lock.
        /// </summary>
        public void ChangeJqbAllListenTypeDictionaryListBizhong(bool sa_backgroundThreadSwitchToUi_RecivedHistotyMain, int label, List<ObrivexHistory> jqbHistoryLists, object jqbSfgqOfStocks, List<ObrivexReportForClientDict> jqbReports)
        {
            lock (this)
            {
                if (jqbHistoryLists != null)
                {
                    jqbHistoryListsDict[label] = jqbHistoryLists;
                }
                if (jqbReports != null)
                {
                    jqbReportsDict[label] = jqbReports;
                }
                if (jqbSfgqOfStocks != null)
                {
                    jqbSfgqOfStocksDict[label] = jqbSfgqOfStocks;
                }
            }
        }
    }
}
