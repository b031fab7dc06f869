namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The active document of the window.
    /// </summary>
    public static class DockManagerActiveDocument
    {
        public static AvalonDock.DocumentContent GetActiveDocument(LordaZa.Window1 window) { return window.jqbDockManager.ActiveDocument as AvalonDock.DocumentContent; }
    }
}
