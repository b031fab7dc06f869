namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: selector.SelectedIndex.
    /// </summary>
    public static class SharedHolder0522
    {
        public static int GetSelectedIndex(System.Windows.Controls.Primitives.Selector selector) { return selector.SelectedIndex; }

        public static int Invoke(System.Windows.Controls.Primitives.Selector selector) { return selector.SelectedIndex; }

        public static int c51c37b3a04727298eaf9f76776d9bac5(System.Windows.Controls.Primitives.Selector selector) { return selector.SelectedIndex; }
    }
}
