namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A per-chart helper run when an indicator pane closes. The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SingletonHolder0052
    {
        public static void Call(string labelForTuXing) { }
    }
}
