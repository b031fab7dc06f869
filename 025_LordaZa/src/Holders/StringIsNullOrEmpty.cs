namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: string.IsNullOrEmpty(text).
    /// </summary>
    public static class StringIsNullOrEmpty
    {
        public static bool IsEmpty(string text) { return string.IsNullOrEmpty(text); }
    }
}
