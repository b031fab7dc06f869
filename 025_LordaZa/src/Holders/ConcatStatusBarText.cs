namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: string.Concat(a, b).
    /// </summary>
    public static class ConcatStatusBarText
    {
        public static string Combine(object a, string b) { return string.Concat(a, b); }
    }
}
