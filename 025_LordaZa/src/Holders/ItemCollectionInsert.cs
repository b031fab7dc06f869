namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: items.Insert(index, item).
    /// </summary>
    public static class ItemCollectionInsert
    {
        public static void AddItem(System.Windows.Controls.ItemCollection items, int index, object item) { items.Insert(index, item); }
    }
}
