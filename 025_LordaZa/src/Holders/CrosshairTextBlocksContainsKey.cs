namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary.ContainsKey(key).
    /// </summary>
    public static class CrosshairTextBlocksContainsKey
    {
        public static bool Invoke<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict.ContainsKey(key); }
    }
}
