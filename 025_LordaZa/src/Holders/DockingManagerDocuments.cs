namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dockingManager.Documents.
    /// </summary>
    public static class DockingManagerDocuments
    {
        public static System.Collections.Generic.IEnumerable<AvalonDock.DocumentContent> Invoke(AvalonDock.DockingManager manager) { return manager.Documents; }
    }
}
