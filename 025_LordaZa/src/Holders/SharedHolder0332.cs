namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A time field of a favourite instrument (MyLovePingZhong). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SharedHolder0332
    {
        public static uint c51c37b3a04727298eaf9f76776d9bac5<T>(T item) { return 0; }

        public static uint Invoke<T>(T item) { return 0; }
    }
}
