namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A chart drawn as an intraday page, redrawn on resize and by the page's refresh (Window1.InitFenShiFuTu).
    /// </summary>
    public static class InitFenShiFuTu
    {
        public static void Draw(LordaZa.Window1 window, AvalonDock.DocumentContent document, int count, string labelForTuXing, bool reDraw) { window.InitFenShiFuTu(document, count, labelForTuXing, reDraw); }
    }
}
