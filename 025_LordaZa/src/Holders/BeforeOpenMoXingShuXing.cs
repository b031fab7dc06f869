namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (before the model properties panel opens). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class BeforeOpenMoXingShuXing
    {
        public static void Call(LordaZa.Window1 window) { }
    }
}
