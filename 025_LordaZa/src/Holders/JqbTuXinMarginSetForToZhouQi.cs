namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The outer margin of a chart shown as a period chart (Window1.JqbTuXinMarginSetForToZhouQi).
    /// </summary>
    public static class JqbTuXinMarginSetForToZhouQi
    {
        public static void Refresh(LordaZa.Window1 window, string labelForTuXing) { window.JqbTuXinMarginSetForToZhouQi(labelForTuXing); }
    }
}
