namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (intraday chart refresh). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SingletonHolder125
    {
        public static void Refresh(LordaZa.Window1 window, string labelForTuXing) { }
    }
}
