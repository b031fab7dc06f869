namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: comboBox.SelectedItem.
    /// </summary>
    public static class ComboSelection
    {
        public static object GetValue(System.Windows.Controls.ComboBox comboBox) { return comboBox.SelectedItem; }
    }
}
