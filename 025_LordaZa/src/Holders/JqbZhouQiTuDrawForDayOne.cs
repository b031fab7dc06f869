namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Window1.JqbZhouQiTuDrawForDayOne (day chart draw), the period set from the toolbar, menu or input box.
    /// </summary>
    public static class JqbZhouQiTuDrawForDayOne
    {
        public static void Run(LordaZa.Window1 window) { window.JqbZhouQiTuDrawForDayOne(); }
    }
}
