namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: pair.Key.
    /// </summary>
    public static class IntStringPairKey
    {
        public static TKey Invoke<TKey, TValue>(ref System.Collections.Generic.KeyValuePair<TKey, TValue> pair) { return pair.Key; }
    }
}
