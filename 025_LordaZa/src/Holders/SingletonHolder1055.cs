namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (refresh after a sector edit). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SingletonHolder1055
    {
        public static void Call(LordaZa.Window1 window) { }

        public static void c1ab25d2111fab45102c54cee2e5cc5fd(LordaZa.Window1 window) { }
    }
}
