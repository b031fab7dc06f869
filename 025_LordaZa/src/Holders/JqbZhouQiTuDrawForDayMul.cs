namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Window1.JqbZhouQiTuDrawForDayMul (apply a day period), the period set from the toolbar, menu or input box.
    /// </summary>
    public static class JqbZhouQiTuDrawForDayMul
    {
        public static void Apply(LordaZa.Window1 window, int seconds) { window.JqbZhouQiTuDrawForDayMul(seconds); }
    }
}
