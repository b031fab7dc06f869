namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Fresh, empty right-click menus on a chart's canvases before it is drawn again, built on the next click (Window1.CreateContextMenuForTuXinOnCanvas).
    /// </summary>
    public static class CreateContextMenuForTuXinOnCanvas
    {
        public static void Update(LordaZa.Window1 window, string labelForTuXing, bool flag) { window.CreateContextMenuForTuXinOnCanvas(labelForTuXing, flag); }

        public static void Call(LordaZa.Window1 window, string labelForTuXing, bool flag) { window.CreateContextMenuForTuXinOnCanvas(labelForTuXing, flag); }
    }
}
