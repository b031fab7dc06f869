namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (move the chart one unit left). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class DownKeyHandler
    {
        public static void Handle(LordaZa.Window1 window, int count, string labelForTuXing, AvalonDock.DocumentContent document, bool fenShiBool) { }
    }
}
