namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (add an indicator row). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class InstanceHolder072
    {
        public static void Call(LordaZa.Window1 window, string labelForTuXing, int count) { }
    }
}
