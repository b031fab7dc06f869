namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: line.Y1 = value.
    /// </summary>
    public static class InstanceHolder0357
    {
        public static void Invoke(System.Windows.Shapes.Line line, double value) { line.Y1 = value; }
    }
}
