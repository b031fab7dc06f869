namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: items.Add(item).
    /// </summary>
    public static class InstanceHolder0104
    {
        public static void Invoke(System.Windows.Controls.ItemCollection items, object item) { items.Add(item); }

        public static void c51c37b3a04727298eaf9f76776d9bac5(System.Windows.Controls.ItemCollection items, object item) { items.Add(item); }
    }
}
