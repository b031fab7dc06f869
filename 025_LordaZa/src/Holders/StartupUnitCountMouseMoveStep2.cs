namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 start-up method (startup tick). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class StartupUnitCountMouseMoveStep2
    {
        public static void Invoke(LordaZa.Window1 window) { }
    }
}
