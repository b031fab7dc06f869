namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Stored uint time -> DateTime (SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime).
    /// </summary>
    public static class HutongTimeToDateTime
    {
        public static System.DateTime Call(uint time) { return SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time); }

        public static System.DateTime ToDateTime(uint time) { return SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time); }
    }
}
