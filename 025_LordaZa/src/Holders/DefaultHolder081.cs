namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Whether a document is an intraday chart. The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class DefaultHolder081
    {
        public static bool Check(AvalonDock.DocumentContent document) { return false; }
    }
}
