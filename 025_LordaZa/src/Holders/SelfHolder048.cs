namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (indicator menu of a canvas). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SelfHolder048
    {
        public static void Invoke(LordaZa.Window1 window, string labelForTuXing, System.Windows.Controls.ContentControl tabItem, int indexOfCanvas, System.Collections.Generic.List<string> names, string header) { }
    }
}
