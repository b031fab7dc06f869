namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (apply a label text). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class LabelTextApplier
    {
        public static void Invoke<T>(LordaZa.Window1 window, T label, string text, bool flag) { }
    }
}
