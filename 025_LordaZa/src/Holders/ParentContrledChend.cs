namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Window1.ParentContrledChend (the chart document of a label).
    /// </summary>
    public static class ParentContrledChend
    {
        public static System.Windows.UIElement Call(LordaZa.Window1 window, string labelForTuXing) { return window.ParentContrledChend(labelForTuXing); }
    }
}
