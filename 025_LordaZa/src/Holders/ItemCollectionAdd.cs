namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: items.Add(item).
    /// </summary>
    public static class ItemCollectionAdd
    {
        public static void Invoke(System.Windows.Controls.ItemCollection items, object item) { items.Add(item); }

        public static void Add(System.Windows.Controls.ItemCollection items, object item) { items.Add(item); }
    }
}
