namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A Window1 method (chart redraw). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class DefaultHolder104
    {
        public static void Draw(LordaZa.Window1 window, System.Windows.Controls.ContentControl document, int count, string labelForTuXing, bool reDraw) { }

        public static void Call(LordaZa.Window1 window, System.Windows.Controls.ContentControl document, int count, string labelForTuXing, bool reDraw) { }
    }
}
