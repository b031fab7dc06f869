namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: line.X1 = value (a crosshair line's data).
    /// </summary>
    public static class SetLinesDataX1
    {
        public static void Invoke(ObservableClass.ObrivexLinesDataClass line, double value) { line.X1 = value; }
    }
}
