namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: DateTime.Now.
    /// </summary>
    public static class InstanceHolder0316
    {
        public static System.DateTime Now() { return System.DateTime.Now; }
    }
}
