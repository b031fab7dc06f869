namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: selector.SelectedItem.
    /// </summary>
    public static class StaticHolder70
    {
        public static object Invoke(System.Windows.Controls.Primitives.Selector selector) { return selector.SelectedItem; }

        public static object c51c37b3a04727298eaf9f76776d9bac5(System.Windows.Controls.Primitives.Selector selector) { return selector.SelectedItem; }
    }
}
