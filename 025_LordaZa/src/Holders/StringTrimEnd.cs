namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: text.TrimEnd(c).
    /// </summary>
    public static class StringTrimEnd
    {
        public static string TrimEnd(string text, char c) { return text.TrimEnd(c); }

        public static string TrimEnd(string text, char[] c) { return text.TrimEnd(c); }
    }
}
