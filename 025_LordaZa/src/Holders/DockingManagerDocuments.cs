namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dockingManager.Documents.
    /// </summary>
    public static class SelfHolder045
    {
        public static System.Collections.Generic.IEnumerable<AvalonDock.DocumentContent> c51c37b3a04727298eaf9f76776d9bac5(AvalonDock.DockingManager manager) { return manager.Documents; }
    }
}
