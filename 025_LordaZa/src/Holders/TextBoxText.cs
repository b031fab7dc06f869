namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: textBox.Text.
    /// </summary>
    public static class TextBoxText
    {
        public static string GetText(System.Windows.Controls.TextBox textBox) { return textBox.Text; }
    }
}
