namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: items.Count.
    /// </summary>
    public static class ItemCollectionCount
    {
        public static int GetCount(System.Windows.Controls.ItemCollection items) { return items.Count; }

        public static int Invoke(System.Windows.Controls.ItemCollection items) { return items.Count; }
    }
}
