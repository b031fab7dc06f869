namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A bar time in the form of the day start time (EldeLio.ObrivexConvert.GetTimeDayStartTime).
    /// </summary>
    public static class GetTimeDayStartTime
    {
        public static uint ToUnixSeconds(uint time) { return EldeLio.ObrivexConvert.GetTimeDayStartTime(time); }
    }
}
