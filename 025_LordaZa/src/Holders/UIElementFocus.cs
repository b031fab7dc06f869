namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: element.Focus().
    /// </summary>
    public static class InstanceHolder099
    {
        public static void Invoke(System.Windows.UIElement element) { element.Focus(); }
    }
}
