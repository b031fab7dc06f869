namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (canvas context menu). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class InstanceHolder1423
    {
        public static void Call(LordaZa.Window1 window, string labelForTuXing, System.Windows.Controls.ContentControl tabItem, int indexOfCanvas) { }
    }
}
