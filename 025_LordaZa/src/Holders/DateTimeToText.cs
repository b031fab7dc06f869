namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: value.ToString().
    /// </summary>
    public static class InstanceHolder1213
    {
        public static string ToText<T>(ref T value) { return value.ToString(); }
    }
}
