namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The period chart's draw (Window1.InitZhouQiTu).
    /// </summary>
    public static class InitZhouQiTu
    {
        public static void Draw(LordaZa.Window1 window, System.Windows.Controls.ContentControl document, int label, string labelForTuXing, bool reDraw) { window.InitZhouQiTu(document, label, labelForTuXing, reDraw); }

        public static void Call(LordaZa.Window1 window, System.Windows.Controls.ContentControl document, int label, string labelForTuXing, bool reDraw) { window.InitZhouQiTu(document, label, labelForTuXing, reDraw); }
    }
}
