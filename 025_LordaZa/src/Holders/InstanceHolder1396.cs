namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Whether a document is a period chart. The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class InstanceHolder1396
    {
        public static bool Check(AvalonDock.DocumentContent document) { return false; }
    }
}
