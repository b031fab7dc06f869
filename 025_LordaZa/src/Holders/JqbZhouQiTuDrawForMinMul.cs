namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Window1.JqbZhouQiTuDrawForMinMul (apply a minute period), the period set from the toolbar, menu or input box.
    /// </summary>
    public static class JqbZhouQiTuDrawForMinMul
    {
        public static void Apply(LordaZa.Window1 window, int seconds) { window.JqbZhouQiTuDrawForMinMul(seconds); }
    }
}
