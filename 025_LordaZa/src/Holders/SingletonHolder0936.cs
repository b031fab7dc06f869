namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (page the chart down). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SingletonHolder0936
    {
        public static void PageDown(LordaZa.Window1 window, int count, string labelForTuXing, AvalonDock.DocumentContent document, bool fenShiBool) { }
    }
}
