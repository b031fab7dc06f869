namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The text of a value (log lines, list cells).
    /// </summary>
    public static class ConvertToString
    {
        public static string BoxValue(object value) { return System.Convert.ToString(value); }
    }
}
