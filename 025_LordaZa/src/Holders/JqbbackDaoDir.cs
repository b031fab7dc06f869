namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Pages the chart one view width toward the oldest bars (Window1.JqbbackDaoDir, 往前翻页).
    /// </summary>
    public static class JqbbackDaoDir
    {
        public static void PageUp(LordaZa.Window1 window, string labelForTuXing, AvalonDock.DocumentContent document, bool fenShiBool) { window.JqbbackDaoDir(labelForTuXing, document, fenShiBool); }
    }
}
