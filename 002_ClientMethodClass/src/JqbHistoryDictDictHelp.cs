/*
 * Groups flat lists of records into two-level dictionaries that the caller owns and may already be
 * filling. The outer key comes from each record's mtime, either through GetMinUintTime or through
 * GetDayOnlyformymd. The inner key is the full mtime. A record whose exact mtime is already
 * present under its group is ignored, so the first arrival is kept and repeated calls with
 * overlapping lists add no duplicates.
 */
using SolbeTix;
using System.Collections.Generic;

namespace ClientMethodClass
{
    public class JqbHistoryDictDictHelp
    {
        /// <summary>
        /// 收盘价 倒过来 每一分钟在每一天的数据收盘价 key TimeMins
        /// </summary>
        /// <param name="jqbReportDict"></param>
        /// <param name="reportListIn"></param>
        public static void JqbReportDictAddList(Dictionary<uint, Dictionary<uint, ObrivexReportForClientDict>> jqbReportDict, List<ObrivexReportForClientDict> reportListIn)
        {
            foreach (var report in reportListIn)
            {
                // Records whose mtime maps to the same GetMinUintTime value share one inner
                // dictionary.
                uint time = report.mtime.GetMinUintTime();

                // An outer group is created on first use, so the caller may pass an empty
                // dictionary.
                if (!jqbReportDict.ContainsKey(time))
                {
                    jqbReportDict.Add(time, new Dictionary<uint, ObrivexReportForClientDict>());
                }

                // A duplicate mtime keeps the report already stored and silently drops the new
                // one.
                if (!jqbReportDict[time].ContainsKey(report.mtime))
                {
                    jqbReportDict[time].Add(report.mtime, report);
                }
            }
        }

        /// <summary>
        /// 收盘价 倒过来 每一分钟在每一天的数据收盘价
        /// </summary>
        /// <param name="jqbHistoryDict"></param>
        /// <param name="historyListIn"></param>
        public static void JqbHistoryDictAddListMinsOrSeconds(Dictionary<uint, Dictionary<uint, ObrivexHistory>> jqbHistoryDict, List<ObrivexHistory> historyListIn)
        {
            foreach (var history in historyListIn)
            {
                // Uses the same grouping as JqbReportDictAddList, but for ObrivexHistory records.
                uint time = history.mtime.GetMinUintTime();

                if (!jqbHistoryDict.ContainsKey(time))
                {
                    jqbHistoryDict.Add(time, new Dictionary<uint, ObrivexHistory>());
                }

                if (!jqbHistoryDict[time].ContainsKey(history.mtime))
                {
                    jqbHistoryDict[time].Add(history.mtime, history);
                }
            }
        }


        /// <summary>
        /// 收盘价 倒过来 每一天收盘价数据
        /// </summary>
        /// <param name="jqbHistoryDict"></param>
        /// <param name="historyListIn"></param>
        public static void JqbHistoryDictAddListDayOne(Dictionary<uint, Dictionary<uint, ObrivexHistory>> jqbHistoryDict, List<ObrivexHistory> historyListIn)
        {
            foreach (var history in historyListIn)
            {
                // Groups by GetDayOnlyformymd rather than GetMinUintTime, which is the only
                // difference from JqbHistoryDictAddListMinsOrSeconds.
                uint timeDay = history.mtime.GetDayOnlyformymd();

                if (!jqbHistoryDict.ContainsKey(timeDay))
                {
                    jqbHistoryDict.Add(timeDay, new Dictionary<uint, ObrivexHistory>());
                }

                // An existing entry for the same mtime is kept, and the incoming record is
                // discarded.
                if (!jqbHistoryDict[timeDay].ContainsKey(history.mtime))
                {
                    jqbHistoryDict[timeDay].Add(history.mtime, history);
                }
            }
        }

        /// <summary>
        ///期货 直接 加到list Dict
        /// </summary>
        /// <param name="jqbHistoryDayOneDictQiHuo"></param>
        /// <param name="jqbQiHuoDayOneListIn"></param>
        public static void JqbQiHuoDayOneListAdd(Dictionary<uint, Dictionary<uint, ObrivexQiHuoClass.ObrivexQiHuoDayClass>> jqbHistoryDayOneDictQiHuo, List<ObrivexQiHuoClass.ObrivexQiHuoDayClass> jqbQiHuoDayOneListIn)
        {
            foreach (var item in jqbQiHuoDayOneListIn)
            {
                // Futures day records are grouped by GetDayOnlyformymd, the same way as
                // JqbHistoryDictAddListDayOne.
                uint timeDay = item.mtime.GetDayOnlyformymd();

                if (!jqbHistoryDayOneDictQiHuo.ContainsKey(timeDay))
                {
                    jqbHistoryDayOneDictQiHuo.Add(timeDay, new Dictionary<uint, ObrivexQiHuoClass.ObrivexQiHuoDayClass>());
                }

                // The first record per exact mtime wins, as in the other methods.
                if (!jqbHistoryDayOneDictQiHuo[timeDay].ContainsKey(item.mtime))
                {
                    jqbHistoryDayOneDictQiHuo[timeDay].Add(item.mtime, item);
                }
            }
        }
    }
}
