namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: string.Concat(a, b).
    /// </summary>
    public static class ConcatChartTitle
    {
        public static string ConcatString(string a, string b) { return string.Concat(a, b); }
    }
}
