namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary.ContainsKey(key).
    /// </summary>
    public static class PeriodOrVolumeContainsKey
    {
        public static bool ContainsKey<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict.ContainsKey(key); }

        public static bool Invoke<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict.ContainsKey(key); }
    }
}
