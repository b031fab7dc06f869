namespace LordaZa
{
    /// <summary>
    /// Comparison of CTP dates (yyyyMMdd text).
    /// </summary>
    public class JqbDateHelp
    {
        /// <summary>
        /// True when the left date is not later than the right one ("20240105" vs "20240105" is true).
        /// </summary>
        public static bool IsLeftDateFirstThanRightDate(string leftDate, string rightDate)
        {
            return string.CompareOrdinal(leftDate.Trim(), rightDate.Trim()) <= 0;
        }
    }
}
