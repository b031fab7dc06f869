namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 start-up method (with the stored login). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SingletonHolder101
    {
        public static void Invoke<T>(LordaZa.Window1 window, T login) { }
    }
}
