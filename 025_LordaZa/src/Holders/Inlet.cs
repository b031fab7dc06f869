namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (page the chart up). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class Inlet
    {
        public static void PageUp(LordaZa.Window1 window, string labelForTuXing, AvalonDock.DocumentContent document, bool fenShiBool) { }
    }
}
