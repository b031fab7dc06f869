/*
 * Works out which past weekdays still need one-minute history for one label. It samples the cached
 * records for that label, then walks back day by day from now and keeps each weekday whose
 * converted time is not among the sampled times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolbeTix;

namespace LordaZa
{
    public  class RequestMinuteOneForMulDayHelp
    {
        public static List<DateTime> RequestDateTimeListGet(Dictionary<Int32, List<ObrivexHistory>> jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday,Int32 label )
        {
            
            List<DateTime> requestDateTimeList = new List<DateTime>();



            // The dictionary indexer throws KeyNotFoundException if the label has no entry.
            List<ObrivexHistory> jqbHistoryList = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label];
            List<uint> cacheTimeUintList = new List<uint>();

            // Only every 50th record is read, at indices 0, 50, 100 and so on, to collect distinct
            // mtime values.
            for (int i = 0; i < jqbHistoryList.Count; i += 50)
            {
                 uint cacheTimeUint = Convert.ToUInt32(jqbHistoryList[i].mtime);
                 if (!cacheTimeUintList.Contains(cacheTimeUint))
                 {
                     cacheTimeUintList.Add(cacheTimeUint);
                 }
            }

            // If dayForMinuteOneMax is 6, days 1 to 5 before now are checked, and today is never
            // checked.
            for (double double1 = 1; double1 < Window1.dayForMinuteOneMax; double1++)
            {
                DateTime dateTimeTemp = DateTime.Now.AddDays(-double1);
                if (!cacheTimeUintList.Contains(ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(dateTimeTemp)))
                {
                    // Saturdays and Sundays are never requested.
                    if (dateTimeTemp.DayOfWeek != DayOfWeek.Saturday && dateTimeTemp.DayOfWeek != DayOfWeek.Sunday)
                    {
                        requestDateTimeList.Add(dateTimeTemp);
                    }

                }

            }


            return requestDateTimeList;








        }




    }
}
