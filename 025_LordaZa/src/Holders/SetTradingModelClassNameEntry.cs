namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary[key] = value.
    /// </summary>
    public static class SetTradingModelClassNameEntry
    {
        public static void SetValue<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key, TValue value) { dict[key] = value; }
    }
}
