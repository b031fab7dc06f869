namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: element.ContextMenu.
    /// </summary>
    public static class FrameworkElementContextMenu
    {
        public static System.Windows.Controls.ContextMenu Invoke(System.Windows.FrameworkElement element) { return element.ContextMenu; }
    }
}
