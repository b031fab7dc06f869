namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: string.IsNullOrEmpty(text).
    /// </summary>
    public static class InstanceHolder1352
    {
        public static bool IsEmpty(string text) { return string.IsNullOrEmpty(text); }
    }
}
