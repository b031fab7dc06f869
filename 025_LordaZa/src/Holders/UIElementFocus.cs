namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: element.Focus().
    /// </summary>
    public static class UIElementFocus
    {
        public static void Invoke(System.Windows.UIElement element) { element.Focus(); }
    }
}
