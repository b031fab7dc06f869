namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: document.Title / menuItem.Header = text.
    /// </summary>
    public static class SetDocumentTitleOrHeader
    {
        public static void SetTitle(AvalonDock.ManagedContent document, string title) { document.Title = title; }

        public static void Invoke(System.Windows.Controls.HeaderedItemsControl item, object header) { item.Header = header; }

        public static void SetValue(System.Windows.Controls.HeaderedItemsControl item, object header) { item.Header = header; }
    }
}
