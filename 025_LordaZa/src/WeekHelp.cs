/*
 * Turns a date's day of the week into a display string looked up through
 * ObrivexConvert.GetStringByAlphabet, with one fixed numeric code per day.
 */
using System;
using ObrivexQiHuoClass;
using EldeLio;

namespace LordaZa
{
    public class WeekHelp
    {
        public WeekHelp() { }

        /// <summary>
        /// Only DayOfWeek is read, so the time of day and the DateTime kind play no part; for
        /// example, any Monday yields the string for code 39701.
        /// </summary>
        public static string WeekChinese(DateTime dateTime)
        {
            DayOfWeek dayOfWeek = dateTime.DayOfWeek;
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    {
                        return ObrivexConvert.GetStringByAlphabet(39701);
                    }
                case DayOfWeek.Tuesday:
                    {
                        return ObrivexConvert.GetStringByAlphabet(39703);
                    }
                case DayOfWeek.Wednesday:
                    {
                        return ObrivexConvert.GetStringByAlphabet(39705);
                    }
                case DayOfWeek.Thursday:
                    {
                        return ObrivexConvert.GetStringByAlphabet(39707);
                    }
                case DayOfWeek.Friday:
                    {
                        return ObrivexConvert.GetStringByAlphabet(39709);
                    }
                case DayOfWeek.Saturday:
                    {
                        return ObrivexConvert.GetStringByAlphabet(39711);
                    }
                case DayOfWeek.Sunday:
                    {
                        return ObrivexConvert.GetStringByAlphabet(39713);
                    }
                // Reached only for a DayOfWeek value outside the seven named ones, such as a cast
                // integer, in which case an empty string is returned.
                default:
                    {
                        break;
                    }
            }
            return "";
        }
    }
}
