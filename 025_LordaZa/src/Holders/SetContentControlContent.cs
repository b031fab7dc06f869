namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: content.Content = value.
    /// </summary>
    public static class SetContentControlContent
    {
        public static void SetContent(System.Windows.Controls.ContentControl content, object value) { content.Content = value; }
    }
}
