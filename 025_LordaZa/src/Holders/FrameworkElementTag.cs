namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: element.Tag.
    /// </summary>
    public static class FrameworkElementTag
    {
        public static object GetValue(System.Windows.FrameworkElement element) { return element.Tag; }
    }
}
