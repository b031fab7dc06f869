namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: document.Close().
    /// </summary>
    public static class SingletonHolder0335
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5(AvalonDock.ManagedContent document) { document.Close(); }
    }
}
