namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The canvas count of a chart (Window1.JqbGetCanvansListCount).
    /// </summary>
    public static class InstanceHolder0325
    {
        public static int GetCount(LordaZa.Window1 window, string labelForTuXing) { return window.JqbGetCanvansListCount(labelForTuXing); }

        public static int Call(LordaZa.Window1 window, string labelForTuXing) { return window.JqbGetCanvansListCount(labelForTuXing); }

        public static int GetValue(LordaZa.Window1 window, string labelForTuXing) { return window.JqbGetCanvansListCount(labelForTuXing); }
    }
}
