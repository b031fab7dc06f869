namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary.ContainsKey(key).
    /// </summary>
    public static class TradingModelLabelsContainsKey
    {
        public static bool ContainsKey<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict.ContainsKey(key); }
    }
}
