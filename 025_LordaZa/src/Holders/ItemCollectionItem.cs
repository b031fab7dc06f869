namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: items[index].
    /// </summary>
    public static class ItemCollectionItem
    {
        public static object GetAt(System.Windows.Controls.ItemCollection items, int index) { return items[index]; }
    }
}
