namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary.Remove(key).
    /// </summary>
    public static class DictionaryRemove
    {
        public static void Invoke<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { dict.Remove(key); }
    }
}
