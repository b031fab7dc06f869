namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The text of a value (log lines, list cells).
    /// </summary>
    public static class StaticHolder106
    {
        public static string BoxValue(object value) { return System.Convert.ToString(value); }
    }
}
