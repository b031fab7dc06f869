namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: a == b.
    /// </summary>
    public static class TextEquals
    {
        public static bool AreEqual(string a, string b) { return a == b; }

        public static bool Invoke(string a, string b) { return a == b; }

        public static bool TitleEquals(string a, string b) { return a == b; }
    }
}
