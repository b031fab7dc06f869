namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A model line brush. The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class ModelLineBrush2
    {
        public static System.Windows.Media.Brush Invoke() { return System.Windows.Media.Brushes.Black; }
    }
}
