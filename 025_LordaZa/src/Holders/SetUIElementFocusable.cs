namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: element.Focusable = value.
    /// </summary>
    public static class SetUIElementFocusable
    {
        public static void Invoke(System.Windows.UIElement element, bool value) { element.Focusable = value; }
    }
}
