namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: line.X2 = value.
    /// </summary>
    public static class InstanceHolder0946
    {
        public static void Invoke(System.Windows.Shapes.Line line, double value) { line.X2 = value; }
    }
}
