namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: line.X1 = value.
    /// </summary>
    public static class SingletonHolder0266
    {
        public static void Invoke(System.Windows.Shapes.Line line, double value) { line.X1 = value; }
    }
}
