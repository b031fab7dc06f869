namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: textBox.Text.
    /// </summary>
    public static class SharedHolder0782
    {
        public static string GetText(System.Windows.Controls.TextBox textBox) { return textBox.Text; }
    }
}
