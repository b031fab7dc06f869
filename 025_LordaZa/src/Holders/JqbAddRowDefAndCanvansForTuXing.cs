namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The canvas menu's add-indicator adds that many rows to the chart, each a row of its grid with a canvas (Window1.JqbAddRowDefAndCanvansForTuXing).
    /// </summary>
    public static class JqbAddRowDefAndCanvansForTuXing
    {
        public static void Call(LordaZa.Window1 window, string labelForTuXing, int count) { window.JqbAddRowDefAndCanvansForTuXing(labelForTuXing, count); }
    }
}
