namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: a == b.
    /// </summary>
    public static class DllLeiXingEquals
    {
        public static bool AreEqual(string a, string b) { return a == b; }
    }
}
