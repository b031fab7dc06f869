using System;
using System.Collections.Generic;
using SolbeTix;

namespace ClientMethodClass
{
    /// <summary>
    /// Times are seconds since 1970 read in local time, as ObrivexZhouQiConvertHelp converts them.
    /// </summary>
    public static class JqbDataCommon
    {
        public static List<uint> GetInitListWithUint()
        {
            return new List<uint>();
        }

        /// <summary>
        /// The time of local midnight that starts the date's day.
        /// </summary>
        public static uint GetCalendarTimeFromYmd(DateTime dateTime)
        {
            return ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(dateTime.Date);
        }

        /// <summary>
        /// The time with hours, minutes and seconds removed: the start of its day.
        /// </summary>
        public static uint GetMinUintTime(this uint time)
        {
            return GetCalendarTimeFromYmd(ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time));
        }

        /// <summary>
        /// The day of the time as yyyymmdd, e.g. 20150424.
        /// </summary>
        public static uint GetDayOnlyformymd(this uint time)
        {
            DateTime dateTime = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time);
            return (uint)(dateTime.Year * 10000 + dateTime.Month * 100 + dateTime.Day);
        }
    }
}
