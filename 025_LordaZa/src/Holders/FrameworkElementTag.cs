namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: element.Tag.
    /// </summary>
    public static class SingletonHolder1045
    {
        public static object GetValue(System.Windows.FrameworkElement element) { return element.Tag; }
    }
}
