namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (canvas count of a chart). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class InstanceHolder0325
    {
        public static int GetCount(LordaZa.Window1 window, string labelForTuXing) { return 0; }

        public static int Call(LordaZa.Window1 window, string labelForTuXing) { return 0; }

        public static int GetValue(LordaZa.Window1 window, string labelForTuXing) { return 0; }
    }
}
