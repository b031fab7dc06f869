namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: items.Clear().
    /// </summary>
    public static class SharedHolder053
    {
        public static void Invoke(System.Windows.Controls.ItemCollection items) { items.Clear(); }

        public static void c51c37b3a04727298eaf9f76776d9bac5(System.Windows.Controls.ItemCollection items) { items.Clear(); }
    }
}
