/*
 * Shares one trading-day string process-wide through a static field, which stays null until it is
 * assigned.
 */
namespace LordaZa
{
    public class TradingDayHelp
    {
        public static string TradingDay;
    }
}
