namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: itemsControl.Items.
    /// </summary>
    public static class ItemsControlItems
    {
        public static System.Windows.Controls.ItemCollection GetItems(System.Windows.Controls.ItemsControl itemsControl) { return itemsControl.Items; }
    }
}
