namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: items.Clear().
    /// </summary>
    public static class ItemCollectionClear
    {
        public static void Invoke(System.Windows.Controls.ItemCollection items) { items.Clear(); }

        public static void Clear(System.Windows.Controls.ItemCollection items) { items.Clear(); }
    }
}
