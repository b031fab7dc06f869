namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: MessageBox.Show(text).
    /// </summary>
    public static class MessageBoxShow
    {
        public static void Show(string text) { System.Windows.MessageBox.Show(text); }

        public static void Call(string text) { System.Windows.MessageBox.Show(text); }
    }
}
