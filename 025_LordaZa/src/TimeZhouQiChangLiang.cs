using System.Collections.Generic;

namespace LordaZa
{
    /// <summary>
    /// The history service's table names and the period codes QingQiuDataMethodMul (Window1.HistoryServiceRequest) sends
    /// with each request: code + 1 is the kind JqbRecivedHistoryDataMethodMul (Window1.HistoryDataReceive) reads the
    /// reply as (3 minute bars, 4 day bars). Table names as the data center client
    /// (012 DorbeVel) asks the same service for them.
    /// </summary>
    public static class TimeZhouQiChangLiang
    {
        public const string TableMinute = "t_quote_agqian";
        public const string TableDay = "t_quote_agqian_day";

        public static readonly Dictionary<string, int> dicTimeZhouQi1 = new Dictionary<string, int>
        {
            { TableMinute, 2 },
            { TableDay, 3 },
        };
    }
}
