namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: textBlock.Margin = value.
    /// </summary>
    public static class SetTextBlockMargin
    {
        public static void Invoke(System.Windows.FrameworkElement element, System.Windows.Thickness margin) { element.Margin = margin; }
    }
}
