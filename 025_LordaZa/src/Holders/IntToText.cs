namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: value.ToString().
    /// </summary>
    public static class IntToText
    {
        public static string ToText<T>(ref T value) { return value.ToString(); }

        public static string Call<T>(ref T value) { return value.ToString(); }

        public static string Invoke<T>(ref T value) { return value.ToString(); }
    }
}
