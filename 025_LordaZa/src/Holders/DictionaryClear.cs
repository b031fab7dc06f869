namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary.Clear().
    /// </summary>
    public static class DictionaryClear
    {
        public static void Clear<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict) { dict.Clear(); }
    }
}
