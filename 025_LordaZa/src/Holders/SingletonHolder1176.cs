namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (intraday chart redraw). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SingletonHolder1176
    {
        public static void Draw(LordaZa.Window1 window, System.Windows.Controls.ContentControl document, int count, string labelForTuXing, bool reDraw) { }
    }
}
