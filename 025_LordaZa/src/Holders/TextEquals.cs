namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: a == b.
    /// </summary>
    public static class InstanceHolder1454
    {
        public static bool AreEqual(string a, string b) { return a == b; }

        public static bool Invoke(string a, string b) { return a == b; }

        public static bool c51c37b3a04727298eaf9f76776d9bac5(string a, string b) { return a == b; }
    }
}
