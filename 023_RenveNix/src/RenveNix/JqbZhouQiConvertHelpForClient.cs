/*
 * Folds the bars of one label into bars of a longer period. JqbDayOneToDayMul maps each input
 * bar's time to the start of its period with JqbGetTimeDayMulStart. It opens a new aggregate bar
 * when that start moves past the one stored for the label, and otherwise merges the bar into the
 * last one. Two dictionaries keyed by label hold the state across calls: one keeps the period
 * start of the latest bar, the other the built bars. The two list-returning methods hand fresh
 * dictionaries to the converters they call, so nothing carries over between their calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolbeTix;

namespace RenveNix
{
    public class JqbZhouQiConvertHelpForClient : JqbZhouQiConvertHelp
    {
        public JqbZhouQiConvertHelpForClient() { }

        /// <summary>
        /// nPeriodDayMul is a period length in seconds, passed on to JqbGetTimeDayMulStart. An
        /// empty input list leaves both dictionaries untouched. Each appended bar is a new
        /// JqbHistory with fields copied from the input, stamped with the period start rather than
        /// the bar's own time.
        /// </summary>
        public static void JqbDayOneToDayMul(int label, Dictionary<int, JqbFenZhongDateCreateHelpClass> jqbZhouQiDateCreateHelpDictOfList, Dictionary<int, List<JqbHistory>> jqbHistoryDayMulDict, int nPeriodDayMul, List<JqbHistory> jqbHistoryIn)
        {
            if (jqbHistoryIn.Count > 0)
            {
                for (int i = 0; i < jqbHistoryIn.Count; i++)
                {
                    JqbHistory jqbHistory = jqbHistoryIn[i];
                    uint time = JqbGetTimeDayMulStart(nPeriodDayMul, jqbHistory.mtime);
                    // The first bar of each call always opens a new aggregate, even when the
                    // label's list already ends with a bar of the same period. This branch also
                    // creates the label's entries that the else branch reads without checking.
                    if (i == 0)
                    {
                        if (!jqbZhouQiDateCreateHelpDictOfList.ContainsKey(label))
                        {
                            jqbZhouQiDateCreateHelpDictOfList.Add(label, new JqbFenZhongDateCreateHelpClass());
                        }
                        jqbZhouQiDateCreateHelpDictOfList[label].SetCurrentDate(time);
                        if (!jqbHistoryDayMulDict.ContainsKey(label))
                        {
                            jqbHistoryDayMulDict[label] = new List<JqbHistory>();
                        }
                        jqbHistoryDayMulDict[label].Add(new JqbHistory());
                        jqbHistoryDayMulDict[label].Last().mfOpen = jqbHistory.mfOpen;
                        jqbHistoryDayMulDict[label].Last().mfHigh = jqbHistory.mfHigh;
                        jqbHistoryDayMulDict[label].Last().mfLow = jqbHistory.mfLow;
                        jqbHistoryDayMulDict[label].Last().mfClose = jqbHistory.mfClose;
                        jqbHistoryDayMulDict[label].Last().mfAmount = jqbHistory.mfAmount;
                        jqbHistoryDayMulDict[label].Last().mfVolume = jqbHistory.mfVolume;
                        jqbHistoryDayMulDict[label].Last().mtime = time;
                    }
                    else
                    {
                        // Bars whose period start is equal to or earlier than the stored one are
                        // merged, so input is expected in time order. For example, with daily bars
                        // and a 7-day period, every bar of one week maps to the same start and
                        // ends up in one bar.
                        if (time > jqbZhouQiDateCreateHelpDictOfList[label].GetCurrentDate())
                        {
                            jqbZhouQiDateCreateHelpDictOfList[label].SetCurrentDate(time);
                            jqbHistoryDayMulDict[label].Add(new JqbHistory());
                            jqbHistoryDayMulDict[label].Last().mfOpen = jqbHistory.mfOpen;
                            jqbHistoryDayMulDict[label].Last().mfHigh = jqbHistory.mfHigh;
                            jqbHistoryDayMulDict[label].Last().mfLow = jqbHistory.mfLow;
                            jqbHistoryDayMulDict[label].Last().mfClose = jqbHistory.mfClose;
                            jqbHistoryDayMulDict[label].Last().mfAmount = jqbHistory.mfAmount;
                            jqbHistoryDayMulDict[label].Last().mfVolume = jqbHistory.mfVolume;
                            jqbHistoryDayMulDict[label].Last().mtime = time;
                        }
                        else
                        {
                            jqbHistoryDayMulDict[label].Last().mfHigh = Math.Max(jqbHistoryDayMulDict[label].Last().mfHigh, jqbHistory.mfHigh);
                            jqbHistoryDayMulDict[label].Last().mfLow = Math.Min(jqbHistoryDayMulDict[label].Last().mfLow, jqbHistory.mfLow);
                            // Within a period, high and low widen, and volume adds up. Close and
                            // amount take the values of the latest bar in the period (a futures
                            // bar carries its settlement price in the amount).
                            jqbHistoryDayMulDict[label].Last().mfClose = jqbHistory.mfClose;
                            jqbHistoryDayMulDict[label].Last().mfAmount = jqbHistory.mfAmount;
                            jqbHistoryDayMulDict[label].Last().mfVolume += jqbHistory.mfVolume;
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// 获得当前日线取得的时间所在的多日周期的起点。
        /// </summary>
        public static uint JqbGetTimeDayMulStart(int nSecondesPeriodMinuteMul, uint time)
        {
            // Integer division selects the calendar-based cases: 604800 seconds gives 7, 1209600
            // gives 14 and 2592000 gives 30. Any period from 7 days up to just under 8 days also
            // yields 7.
            int nTimeMulDay = nSecondesPeriodMinuteMul / 86400;
            if (nTimeMulDay == 7)
            {
                return JqbGetWeekStart(time);
            }
            else if (nTimeMulDay == 14)
            {
                return JqbGet2WeekStart(time);
            }
            else if (nTimeMulDay == 30)
            {
                return JqbGetMonthStart(time);
            }
            else
            {
                // Other periods are aligned to multiples of the period counted from time zero. For
                // a 3-day period of 259200 and a time of 1000000: 1000000 / 259200 = 3.86, floored
                // to 3, giving 777600.
                return (uint)(Math.Floor((double)time / nSecondesPeriodMinuteMul) * (double)nSecondesPeriodMinuteMul);
            }
        }

        /// <summary>
        /// 从分钟线变成hDay或者mDay线（使用的当前的借口）
        /// </summary>
        public static List<JqbHistory> JqbHistoryMinute1ToMul(int label, uint zhouQi, List<JqbHistory> historyMinuteOneListAllBeforeToday)
        {
            // Starting from fresh dictionaries means the result holds only bars built from this
            // call's minute bars. An empty list goes in as the converter's first list argument.
            Dictionary<int, JqbFenZhongDateCreateHelpClass> jqbZhouQiDateCreateHelpDictOfList = new Dictionary<int, JqbFenZhongDateCreateHelpClass>();
            Dictionary<int, List<JqbHistory>> jqbHistoryDayMulDict = new Dictionary<int, List<JqbHistory>>();
            JqbHistoryMinStartToMul(new List<JqbHistory>(), historyMinuteOneListAllBeforeToday, label, jqbZhouQiDateCreateHelpDictOfList, jqbHistoryDayMulDict, (int)zhouQi);
            // When the converter produced nothing for label, the caller gets a new empty list, not
            // null.
            if (jqbHistoryDayMulDict.ContainsKey(label))
            {
                return jqbHistoryDayMulDict[label];
            }
            return new List<JqbHistory>();
        }

        /// <summary>
        /// 将mtime转化成scale的起点。
        /// </summary>
        public static List<JqbHistory> JqbReportDateToZhouQiDate(int label, uint zhouQi, List<JqbReportForClientDict> reportList)
        {
            // As in JqbHistoryMinute1ToMul, each call starts from empty state, and zhouQi is cast
            // to int for the converter.
            Dictionary<int, JqbFenZhongDateCreateHelpClass> jqbZhouQiDateCreateHelpDictOfList = new Dictionary<int, JqbFenZhongDateCreateHelpClass>();
            Dictionary<int, List<JqbHistory>> jqbHistoryDayMulDict = new Dictionary<int, List<JqbHistory>>();
            JqbReportListStartToMul(reportList, label, jqbZhouQiDateCreateHelpDictOfList, jqbHistoryDayMulDict, (int)zhouQi);
            if (jqbHistoryDayMulDict.ContainsKey(label))
            {
                return jqbHistoryDayMulDict[label];
            }
            return new List<JqbHistory>();
        }
    }
}
