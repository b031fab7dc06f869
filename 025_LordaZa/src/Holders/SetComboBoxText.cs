namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: comboBox.Text = value.
    /// </summary>
    public static class SetComboBoxText
    {
        public static void Apply(System.Windows.Controls.ComboBox comboBox, object value) { comboBox.Text = System.Convert.ToString(value); }
    }
}
