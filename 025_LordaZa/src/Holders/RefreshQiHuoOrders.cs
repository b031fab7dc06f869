namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (quote refresh of a dictionary). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class InstanceHolder98
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd<T>(LordaZa.Window1 window, T dict) { }
    }
}
