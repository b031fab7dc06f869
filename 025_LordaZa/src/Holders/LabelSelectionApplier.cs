namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (apply a label selection). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class LabelSelectionApplier
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd<T>(LordaZa.Window1 window, T labels) { }
    }
}
