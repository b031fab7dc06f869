/*
 * Works with jiaoYiRList, an ordered list of day times, and with several record collections keyed
 * by stock index. Two methods convert between a time and how many entries it sits from the end of
 * jiaoYiRList, and back again. Both shift the count by one when
 * JqbConstClassWithNoReference.dateTimeToday is not in the list. The remaining methods take the
 * largest mtime found in a collection, pass it through GetMinUintTime, and fall back to a time for
 * today when the collection is empty.
 */
using SolbeTix;
using JqbStrtctForTransNew;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClientMethodClass
{
    public class JqbGuPiaoTimeClass
    {
        /// <summary>
        /// 再JqbJingengDayCountList获取之后，再time_tToCalendar， time.GetDayOnlyformymd()
        /// </summary>
        /// <param name="time"></param>
        /// <param name="jiaoYiRList"></param>
        /// <returns></returns>
        public static uint GetIndexBeforeThisJiaoYiR(uint time, List<uint> jiaoYiRList)
        {
            //返回倒数多少天
            uint ret = 0;

            // A time not found in the list leaves ret at 0. For a four-entry list where time
            // matches entry 1, ret = 4 - 1 - 1 = 2.
            if (jiaoYiRList.Contains(time.GetMinUintTime()))
            {
                ret = (uint)(jiaoYiRList.Count - 1 - jiaoYiRList.IndexOf(time.GetMinUintTime()));
            }

            // When today is missing from the list, today counts as one more step beyond its end,
            // so the example above becomes 3.
            if (!jiaoYiRList.Contains(JqbConstClassWithNoReference.dateTimeToday))
            {
                ret++;
            }

            return ret;
        }

        /// <summary>
        /// Inverse of GetIndexBeforeThisJiaoYiR. With four entries, today present and indexOfBefore
        /// = 2, indexNow = 4 - 1 - 2 = 1, which returns jiaoYiRList[1].
        /// </summary>
        public static uint GetTimeSatrtFormIndexBeforeThisJiaoYiR(int indexOfBefore, List<uint> jiaoYiRList)
        {
            // Undoes the extra step that GetIndexBeforeThisJiaoYiR adds when today is absent.
            if (!jiaoYiRList.Contains(JqbConstClassWithNoReference.dateTimeToday))
            {
                indexOfBefore--;
            }
            

            int indexNow = 0;

            // A count that reaches past the start of the list leaves indexNow at 0, so the
            // earliest entry is returned.
            if (jiaoYiRList.Count > indexOfBefore)
            {
                indexNow = jiaoYiRList.Count - 1 - indexOfBefore;
            }


            return jiaoYiRList[indexNow];
        }

        public static uint JqbGetLastTimeInReportNewestDict(Dictionary<int, ObrivexReport> jqbReportDict)
        {
            List<uint> timeList = JqbDataCommon.GetInitListWithUint();
            foreach (var item in jqbReportDict)
            {
                timeList.Add(item.Value.mtime);
            }

            // An empty dictionary returns today's date from GetCalendarTimeFromYmd instead of
            // taking Max over the list.
            if (jqbReportDict.Count < 1)
            {
                return JqbDataCommon.GetCalendarTimeFromYmd(DateTime.Today);
            }

            // Uses the latest mtime across all reports, not the mtime of any particular key.
            return timeList.Max().GetMinUintTime();//时分秒去掉了
        }

        public static uint JqbGetLastTimeInReportList(List<ObrivexReport> jqbReportList)
        {
            List<uint> timeList = JqbDataCommon.GetInitListWithUint();
            foreach (var item in jqbReportList)
            {
                timeList.Add(item.mtime);
            }

            if (jqbReportList.Count < 1)
            {
                return JqbDataCommon.GetCalendarTimeFromYmd(DateTime.Today);
            }

            return timeList.Max().GetMinUintTime();//时分秒去掉了
        }

        public static uint JqbGetLastTimeInReportNewestStartDict(Dictionary<int, JqbReportNewestStart> jqbReportDict)
        {
            List<uint> timeList = JqbDataCommon.GetInitListWithUint();
            foreach (var item in jqbReportDict)
            {
                timeList.Add(item.Value.mtime);
            }

            if (jqbReportDict.Count < 1)
            {
                return JqbDataCommon.GetCalendarTimeFromYmd(DateTime.Today);
            }


            return timeList.Max().GetMinUintTime();
        }


        public static uint JqbGetLastTimeInTingPaiDict(Dictionary<int, List<uint>> timeForTingPaiDict)
        {
            List<uint> timeList = JqbDataCommon.GetInitListWithUint();
            foreach (var item in timeForTingPaiDict)
            {
                if (item.Value.Count > 0)
                {
                    // Takes the last element of each list rather than its maximum, and skips empty
                    // lists.
                    timeList.Add(item.Value.Last());
                }
            }

            // The fallback depends on the number of dictionary entries, not on how many times were
            // collected.
            if (timeForTingPaiDict.Count < 1)
            {
                return JqbDataCommon.GetCalendarTimeFromYmd(DateTime.Today);
            }


            return timeList.Max().GetMinUintTime();
        }

        public static uint JqbGetLastTimeInDayDictThisMonth(Dictionary<int, Dictionary<uint, ObrivexHistory>> jqbGupiaoDayDictThisMonth)
        {
            List<uint> timeList = JqbDataCommon.GetInitListWithUint();
            foreach (var item in jqbGupiaoDayDictThisMonth)
            {
                if (item.Value.Count > 0)
                {
                    // Last() follows the enumeration order of the inner dictionary, not the
                    // largest key in it.
                    timeList.Add(item.Value.Last().Value.mtime);
                }
            }

            // This method checks the collected list rather than the dictionary, and falls back to
            // the dateTimeToday constant instead of computing today's date.
            if (timeList.Count < 1)
            {
                return JqbConstClassWithNoReference.dateTimeToday;
            }


            return timeList.Max().GetMinUintTime();
        }
    }
}
