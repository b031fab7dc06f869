namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: line.Y2 = value.
    /// </summary>
    public static class SelfHolder020
    {
        public static void Invoke(System.Windows.Shapes.Line line, double value) { line.Y2 = value; }
    }
}
