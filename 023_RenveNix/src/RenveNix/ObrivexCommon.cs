namespace RenveNix
{
    public class ObrivexCommon
    {
        /// <summary>
        /// Seconds in a quarter minute: the step the server bar builder cuts bar times to.
        /// </summary>
        public const uint ObrivexQuarterMinuteSeconds = 15;
    }
}
