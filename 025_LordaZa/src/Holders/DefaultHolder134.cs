namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (the element of a chart label). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class DefaultHolder134
    {
        public static System.Windows.UIElement Call(LordaZa.Window1 window, string labelForTuXing) { return null; }
    }
}
