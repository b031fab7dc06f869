namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: toggle.IsChecked.
    /// </summary>
    public static class ToggleButtonIsChecked
    {
        public static bool? GetIsChecked(System.Windows.Controls.Primitives.ToggleButton toggle) { return toggle.IsChecked; }
    }
}
