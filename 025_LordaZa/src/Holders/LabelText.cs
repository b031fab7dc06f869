namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: label text.
    /// </summary>
    public static class LabelText
    {
        public static string Format(string label) { return label; }
    }
}
