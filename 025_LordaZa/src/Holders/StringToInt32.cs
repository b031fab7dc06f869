namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Convert.ToInt32(text).
    /// </summary>
    public static class StringToInt32
    {
        public static int ToInt(string text) { return System.Convert.ToInt32(text); }

        public static int ToInt32(string text) { return System.Convert.ToInt32(text); }
    }
}
