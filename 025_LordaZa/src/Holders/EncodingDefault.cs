namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Encoding.Default.
    /// </summary>
    public static class EncodingDefault
    {
        public static System.Text.Encoding GetEncoding() { return System.Text.Encoding.Default; }
    }
}
