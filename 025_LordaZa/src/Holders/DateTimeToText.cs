namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: value.ToString().
    /// </summary>
    public static class DateTimeToText
    {
        public static string ToText<T>(ref T value) { return value.ToString(); }
    }
}
