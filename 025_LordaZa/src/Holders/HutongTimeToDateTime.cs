namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Stored uint time -> DateTime (SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime).
    /// </summary>
    public static class InstanceHolder069
    {
        public static System.DateTime Call(uint time) { return SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time); }

        public static System.DateTime c1ab25d2111fab45102c54cee2e5cc5fd(uint time) { return SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time); }
    }
}
