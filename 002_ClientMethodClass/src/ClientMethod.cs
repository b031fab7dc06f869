using System;

namespace ClientMethodClass
{
    public class ClientMethod
    {
        public static float HighPrice(float price1, float price2)
        {
            return Math.Max(price1, price2);
        }

        public static float LowPrice(float price1, float price2)
        {
            return Math.Min(price1, price2);
        }

        /// <summary>
        /// The start (00:00) of the day an mtime falls on, as an mtime: bars and batches are
        /// compared and keyed by their day.
        /// </summary>
        public static uint JqbGetJavaMkTime(uint mtime)
        {
            return SolbeTix.ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(mtime).Date);
        }

        /// <summary>
        /// The text a handler writes to the debug output for an error it caught.
        /// </summary>
        public static string JqbGetExceptionToStringLog(Exception ex)
        {
            return DateTime.Now + " " + ex;
        }
    }
}
