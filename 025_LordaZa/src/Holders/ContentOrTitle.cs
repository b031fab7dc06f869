namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: content.Content / document title.
    /// </summary>
    public static class InstanceHolder0705
    {
        public static object GetContent(System.Windows.Controls.ContentControl content) { return content.Content; }

        public static string Invoke(AvalonDock.ManagedContent document) { return document.Title; }

        public static string c51c37b3a04727298eaf9f76776d9bac5(AvalonDock.ManagedContent document) { return document.Title; }
    }
}
