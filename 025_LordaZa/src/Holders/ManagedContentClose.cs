namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: document.Close().
    /// </summary>
    public static class ManagedContentClose
    {
        public static void Invoke(AvalonDock.ManagedContent document) { document.Close(); }
    }
}
