namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The instrument key of a volume list line (the text before the separator).
    /// </summary>
    public static class VolumeListLineKey
    {
        public static string Invoke(object item) { string text = System.Convert.ToString(item); int end = text.IndexOf(StringTable.GetConstant(85383)); return end > 0 ? text.Substring(0, end) : text; }
    }
}
