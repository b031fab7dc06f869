namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: value.ToString().
    /// </summary>
    public static class InstanceHolder1034
    {
        public static string ToText<T>(ref T value) { return value.ToString(); }

        public static string Call<T>(ref T value) { return value.ToString(); }

        public static string c1ab25d2111fab45102c54cee2e5cc5fd<T>(ref T value) { return value.ToString(); }
    }
}
