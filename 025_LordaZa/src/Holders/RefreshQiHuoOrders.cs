namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (quote refresh of a dictionary). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class RefreshQiHuoOrders
    {
        public static void Invoke<T>(LordaZa.Window1 window, T dict) { }
    }
}
