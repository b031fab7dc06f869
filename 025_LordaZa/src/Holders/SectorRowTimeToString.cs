namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: value.ToString().
    /// </summary>
    public static class SectorRowTimeToString
    {
        public static string Call<T>(ref T value) { return value.ToString(); }

        public static string Invoke<T>(ref T value) { return value.ToString(); }
    }
}
