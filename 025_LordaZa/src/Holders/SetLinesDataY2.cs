namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: line.Y2 = value (a crosshair line's data).
    /// </summary>
    public static class SetLinesDataY2
    {
        public static void Invoke(ObservableClass.ObrivexLinesDataClass line, double value) { line.Y2 = value; }
    }
}
