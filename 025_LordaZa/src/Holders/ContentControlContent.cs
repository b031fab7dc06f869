namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: content.Content.
    /// </summary>
    public static class ContentControlContent
    {
        public static object GetContent(System.Windows.Controls.ContentControl content) { return content.Content; }

        public static object Get(System.Windows.Controls.ContentControl content) { return content.Content; }
    }
}
