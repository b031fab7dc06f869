namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: text.TrimEnd(c).
    /// </summary>
    public static class InstanceHolder105
    {
        public static string TrimEnd(string text, char c) { return text.TrimEnd(c); }

        public static string TrimEnd(string text, char[] c) { return text.TrimEnd(c); }
    }
}
