namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (quote refresh of labels). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SingletonHolder060
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd(LordaZa.Window1 window, System.Collections.Generic.List<int> labels) { }
    }
}
