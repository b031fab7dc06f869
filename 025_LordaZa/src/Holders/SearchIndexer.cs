namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Convert.ToInt32(value).
    /// </summary>
    public static class SearchIndexer
    {
        public static int Parse(object value) { return System.Convert.ToInt32(value); }
    }
}
