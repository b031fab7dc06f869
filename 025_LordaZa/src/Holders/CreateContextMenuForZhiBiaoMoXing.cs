namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A canvas menu's item of indicators or models, one sub-item per name, each making that name the canvas's row (Window1.CreateContextMenuForZhiBiaoMoXing).
    /// </summary>
    public static class CreateContextMenuForZhiBiaoMoXing
    {
        public static void Invoke(LordaZa.Window1 window, string labelForTuXing, System.Windows.Controls.ContentControl tabItem, int indexOfCanvas, System.Collections.Generic.List<string> names, string header) { window.CreateContextMenuForZhiBiaoMoXing(labelForTuXing, tabItem, indexOfCanvas, names, header); }
    }
}
