namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The label of a chart (Window1.JqbGetLabelFromLabelTuXing); its callers hand it on as the label
    /// (CanvasMenuState.label, InitZhouQiTu's label, as Window1.RelayPushChartUpdate passes the label id there).
    /// </summary>
    public static class JqbGetLabelFromLabelTuXing
    {
        public static int GetCount(LordaZa.Window1 window, string labelForTuXing) { return window.JqbGetLabelFromLabelTuXing(labelForTuXing); }

        public static int Call(LordaZa.Window1 window, string labelForTuXing) { return window.JqbGetLabelFromLabelTuXing(labelForTuXing); }

        public static int GetValue(LordaZa.Window1 window, string labelForTuXing) { return window.JqbGetLabelFromLabelTuXing(labelForTuXing); }
    }
}
