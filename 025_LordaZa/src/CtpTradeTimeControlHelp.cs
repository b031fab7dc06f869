/*
 * Tells whether the local clock is inside a weekday trading window, reading DateTime.Today and
 * DateTime.Now on each call and keeping no state.
 */
using System;

namespace LordaZa
{
    /// <summary>
    /// 交易时间判断
    /// </summary>
    public class CtpTradeTimeControlHelp
    {
        public CtpTradeTimeControlHelp()
        {
        }

        /// <summary>
        /// 当前是否处于交易时间
        /// </summary>
        /// <returns></returns>
        public static bool Enable()
        {
            // Saturday and Sunday return false at once; on other days the time is checked against
            // 8:55 to 11:30 and 11:30 to 15:15 with strict comparisons, so 10:00 or 14:00 on a
            // Monday gives true and 15:20 gives false.
            if (DateTime.Today.DayOfWeek != DayOfWeek.Saturday && DateTime.Today.DayOfWeek != DayOfWeek.Sunday)
            {
                if (DateTime.Now > DateTime.Today.AddHours(8).AddMinutes(55))
                {
                    if (DateTime.Now < DateTime.Today.AddHours(11).AddMinutes(30))
                    {
                        return true;
                    }
                }

                if (DateTime.Now > DateTime.Today.AddHours(11).AddMinutes(30))
                {
                    if (DateTime.Now < DateTime.Today.AddHours(15).AddMinutes(15))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
