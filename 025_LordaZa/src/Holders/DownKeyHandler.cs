namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Moves the chart one bar toward the oldest bars (Window1.JqbDownKeyReset).
    /// </summary>
    public static class DownKeyHandler
    {
        public static void Handle(LordaZa.Window1 window, int count, string labelForTuXing, AvalonDock.DocumentContent document, bool fenShiBool) { window.JqbDownKeyReset(count, labelForTuXing, document, fenShiBool); }
    }
}
