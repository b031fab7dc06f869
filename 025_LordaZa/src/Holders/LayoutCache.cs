namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (chart layout of the selected quote). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class LayoutCache
    {
        public static void Run(LordaZa.Window1 window) { }
    }
}
