namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (apply a day period). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SingletonHolder0067
    {
        public static void Apply(LordaZa.Window1 window, int seconds) { }
    }
}
