namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: label text.
    /// </summary>
    public static class Willow
    {
        public static string Format(string label) { return label; }
    }
}
