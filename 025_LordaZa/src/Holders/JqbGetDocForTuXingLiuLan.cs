namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The active chart, its label and whether it is an intraday chart (Window1.JqbGetDocForTuXingLiuLan).
    /// </summary>
    public static class JqbGetDocForTuXingLiuLan
    {
        public static void GetDocAndLabel(LordaZa.Window1 window, out AvalonDock.DocumentContent document, out string labelForTuXing, out bool fenShiBool) { window.JqbGetDocForTuXingLiuLan(out document, out labelForTuXing, out fenShiBool); }
    }
}
