namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: content.Content / document title.
    /// </summary>
    public static class ContentOrTitle
    {
        public static object GetContent(System.Windows.Controls.ContentControl content) { return content.Content; }

        public static string Invoke(AvalonDock.ManagedContent document) { return document.Title; }

        public static string GetTitle(AvalonDock.ManagedContent document) { return document.Title; }
    }
}
