namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Encoding.Default.
    /// </summary>
    public static class SingletonHolder0534
    {
        public static System.Text.Encoding GetEncoding() { return System.Text.Encoding.Default; }
    }
}
