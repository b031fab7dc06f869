using System;
using System.Globalization;

namespace SolbeTix
{
    /// <summary>
    /// Date and time of CTP records, which carry the day ("20190521") and the time ("09:30:05")
    /// apart.
    /// </summary>
    public class JqbQiHuoDATEandTIMEHelp
    {
        public static DateTime GetCtpDateTime(string date, string time)
        {
            return DateTime.ParseExact(date.Trim() + time.Trim(), "yyyyMMddHH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
