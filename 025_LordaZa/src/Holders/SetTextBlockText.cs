namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: textBlock.Text = text.
    /// </summary>
    public static class SetTextBlockText
    {
        public static void Invoke(System.Windows.Controls.TextBlock textBlock, string text) { textBlock.Text = text; }
    }
}
