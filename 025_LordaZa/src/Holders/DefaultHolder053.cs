namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (day chart draw). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class DefaultHolder053
    {
        public static void Run(LordaZa.Window1 window) { }
    }
}
