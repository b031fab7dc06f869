using System.Collections.Generic;
using ClientMethodClass;
using JqbStrtctForTransNew;

namespace SolbeTix.JqbQihuoParamFunctionClass
{
    /// <summary>
    /// Reads the stock quote bytes the relay pushes (002's start-snapshot and delta layouts) into quotes.
    /// </summary>
    public static class JqbQihuoParamFunctionHelp
    {
        /// <summary>
        /// The day-start snapshot: one quote per record, with no order book.
        /// </summary>
        public static List<ObrivexReport> JqbReadReportStruct(byte[] bytes)
        {
            List<JqbReportNewestStart> startList = ObrivexReportNewestStartToBytesHelp.ObrivexReportNewestStartBytesToList(bytes);
            return StockReportConverter.JqbReportStartListToReportListWithPriceRefresh(startList, new Dictionary<int, ObrivexReport>());
        }

        /// <summary>
        /// Deltas of the labels asked for, completed from the newest quotes and merged into them;
        /// a label the newest quotes do not hold yet starts from its first price.
        /// </summary>
        public static List<ObrivexReport> JqbReadReportStruct(byte[] bytes, ref Dictionary<int, bool> priceXiaoShu3WeiBoolDict,
            ref Dictionary<string, bool> banKuaiFenLeiSjsDaiMaFenLei, ref Dictionary<string, bool> banKuaiFenLeiSZDaiMaFenLei,
            Dictionary<int, ObrivexReport> reportNewestDict, List<int> labelNeedList)
        {
            List<JqbReportForTransNew> transList = JqbReportTransToBytesHelp.JqbReportTransListGetFromBytes(bytes, labelNeedList);
            List<ObrivexReport> reportList = StockReportConverter.JqbReportTransToReportList(transList, reportNewestDict);
            foreach (ObrivexReport report in reportList)
            {
                reportNewestDict[report.mlabel] = report;
            }
            return reportList;
        }
    }
}
