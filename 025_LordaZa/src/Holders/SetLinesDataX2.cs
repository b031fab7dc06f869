namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: line.X2 = value (a crosshair line's data).
    /// </summary>
    public static class SetLinesDataX2
    {
        public static void Invoke(ObservableClass.ObrivexLinesDataClass line, double value) { line.X2 = value; }
    }
}
