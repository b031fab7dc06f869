namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (chart row layout update). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SingletonHolder0057
    {
        public static void Update(LordaZa.Window1 window, string labelForTuXing, bool flag) { }

        public static void Call(LordaZa.Window1 window, string labelForTuXing, bool flag) { }
    }
}
