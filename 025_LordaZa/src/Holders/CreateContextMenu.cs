namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The right-click menu of an empty chart canvas (Window1.CreateContextMenu).
    /// </summary>
    public static class CreateContextMenu
    {
        public static void Call(LordaZa.Window1 window, string labelForTuXing, System.Windows.Controls.ContentControl tabItem, int indexOfCanvas) { window.CreateContextMenu(labelForTuXing, tabItem, indexOfCanvas); }
    }
}
