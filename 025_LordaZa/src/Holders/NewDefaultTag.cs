namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: new object().
    /// </summary>
    public static class NewDefaultTag
    {
        public static object Create() { return new object(); }
    }
}
