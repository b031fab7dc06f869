namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary.ContainsKey(key).
    /// </summary>
    public static class InstanceHolder0322
    {
        public static bool ContainsKey<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict.ContainsKey(key); }

        public static bool c51c37b3a04727298eaf9f76776d9bac5<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict.ContainsKey(key); }
    }
}
