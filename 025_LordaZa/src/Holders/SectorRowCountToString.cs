namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: value.ToString().
    /// </summary>
    public static class SectorRowCountToString
    {
        public static string Invoke<T>(ref T value) { return value.ToString(); }
    }
}
