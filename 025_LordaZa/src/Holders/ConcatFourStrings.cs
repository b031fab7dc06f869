namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: string.Concat(a, b, c, d).
    /// </summary>
    public static class ConcatFourStrings
    {
        public static string Concat(string a, string b, string c, string d) { return string.Concat(a, b, c, d); }
    }
}
