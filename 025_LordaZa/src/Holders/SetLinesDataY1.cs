namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: line.Y1 = value (a crosshair line's data).
    /// </summary>
    public static class SetLinesDataY1
    {
        public static void Invoke(ObservableClass.ObrivexLinesDataClass line, double value) { line.Y1 = value; }
    }
}
