namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The outer margin of a chart shown as an intraday chart (Window1.JqbTuXinMarginSetForToFenShi).
    /// </summary>
    public static class JqbTuXinMarginSetForToFenShi
    {
        public static void Refresh(LordaZa.Window1 window, string labelForTuXing) { window.JqbTuXinMarginSetForToFenShi(labelForTuXing); }
    }
}
