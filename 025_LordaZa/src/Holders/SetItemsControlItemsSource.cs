namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: grid.ItemsSource = items.
    /// </summary>
    public static class SetItemsControlItemsSource
    {
        public static void Invoke(System.Windows.Controls.ItemsControl grid, System.Collections.IEnumerable items) { grid.ItemsSource = items; }
    }
}
