namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A bar time in the form of the day start time (EldeLio.ObrivexConvert.GetTimeDayStartTime).
    /// </summary>
    public static class SingletonHolder0677
    {
        public static uint ToUnixSeconds(uint time) { return EldeLio.ObrivexConvert.GetTimeDayStartTime(time); }
    }
}
