namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary[key] = value.
    /// </summary>
    public static class SetIntStringDictionaryItem
    {
        public static void Invoke<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key, TValue value) { dict[key] = value; }
    }
}
