using System;

namespace ClientMethodClass
{
    public class JqbConstClassWithNoReference
    {
        /// <summary>
        /// Start of the day the program started on.
        /// </summary>
        public static uint dateTimeToday = JqbDataCommon.GetCalendarTimeFromYmd(DateTime.Today);
    }
}
