namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: pair.Value.
    /// </summary>
    public static class SortByNamePairValue
    {
        public static TValue Invoke<TKey, TValue>(ref System.Collections.Generic.KeyValuePair<TKey, TValue> pair) { return pair.Value; }
    }
}
