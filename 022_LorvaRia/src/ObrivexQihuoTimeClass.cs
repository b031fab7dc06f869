/*
 * Finds the latest timestamp among futures quote records, using either the current quote for each
 * label or each label's daily bars for the month. When no timestamp is found, both methods fall
 * back to today's date converted by ObrivexZhouQiConvertHelp.ConvertDateTimeToTime.
 */
using ObrivexQiHuoClass;
using SolbeTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorvaRia
{
    public class ObrivexQihuoTimeClass
    {
        public ObrivexQihuoTimeClass()
        {
        }
        /// <summary>
        /// 网络最新时间，因为报价时间内都有可能是交易日，所以比较完整的时间为报价时间,其他时间不是交易日
        /// </summary>
        /// <param name="obrivexQihuoDict"></param>
        /// <returns></returns>
        public static uint ObrivexGetLastTimeInReportNewestDict(Dictionary<int, ObrivexQiHuo> obrivexQihuoDict)
        {
            List<uint> obrivexTimeList = new List<uint>();
            // Takes the maximum mtime over every entry, so the one label with the latest quote
            // decides the result.
            foreach (var pair in obrivexQihuoDict)
            {
                obrivexTimeList.Add(pair.Value.mtime);
            }
            if (obrivexTimeList.Count < 1)
            {
                return ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Today);
            }
            return (uint)obrivexTimeList.Max();
        }




        /// <summary>
        /// 报价分两种，一种是日线数据，且是历史数据，本月历史数据
        /// </summary>
        /// <param name="obrivexQihuoDayDictThisMonth"></param>
        /// <returns></returns>
        public static uint ObrivexGetLastTimeInDayDictThisMonth(Dictionary<int,Dictionary<uint,ObrivexQiHuoDayClass>> obrivexQihuoDayDictThisMonth)
        {
            List<uint> obrivexTimeList = new List<uint>();
            foreach (var pair in obrivexQihuoDayDictThisMonth)
            {
                // Empty inner dictionaries are skipped. For the rest, the value used is the entry
                // enumerated last rather than the result of a search for the largest mtime, so it
                // is the newest only if that entry holds it.
                if (pair.Value.Count > 0)
                {
                    obrivexTimeList.Add( pair.Value.Last().Value.mtime);
                }
            }
            if (obrivexTimeList.Count < 1)
            {
                return ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Today);
            }
            return (uint)obrivexTimeList.Max();
        }
    }
}
