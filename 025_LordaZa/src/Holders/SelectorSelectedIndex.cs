namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: selector.SelectedIndex.
    /// </summary>
    public static class SelectorSelectedIndex
    {
        public static int GetSelectedIndex(System.Windows.Controls.Primitives.Selector selector) { return selector.SelectedIndex; }

        public static int Invoke(System.Windows.Controls.Primitives.Selector selector) { return selector.SelectedIndex; }

        public static int Get(System.Windows.Controls.Primitives.Selector selector) { return selector.SelectedIndex; }
    }
}
