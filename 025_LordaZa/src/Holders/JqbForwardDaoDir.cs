namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Pages the chart one view width toward the newest bars (Window1.JqbForwardDaoDir, 往后翻页).
    /// </summary>
    public static class JqbForwardDaoDir
    {
        public static void PageDown(LordaZa.Window1 window, int count, string labelForTuXing, AvalonDock.DocumentContent document, bool fenShiBool) { window.JqbForwardDaoDir(count, labelForTuXing, document, fenShiBool); }
    }
}
