namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: selector.SelectedItem.
    /// </summary>
    public static class SelectorSelectedItem
    {
        public static object Invoke(System.Windows.Controls.Primitives.Selector selector) { return selector.SelectedItem; }

        public static object GetSelectedItem(System.Windows.Controls.Primitives.Selector selector) { return selector.SelectedItem; }
    }
}
