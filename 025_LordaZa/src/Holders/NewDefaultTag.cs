namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: new object().
    /// </summary>
    public static class InstanceHolder1305
    {
        public static object Create() { return new object(); }
    }
}
