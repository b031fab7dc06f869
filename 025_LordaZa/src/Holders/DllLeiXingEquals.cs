namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: a == b.
    /// </summary>
    public static class InstanceHolder142
    {
        public static bool AreEqual(string a, string b) { return a == b; }
    }
}
