namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary[key] = value.
    /// </summary>
    public static class SetChartLabelItem
    {
        public static void SetItem<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key, TValue value) { dict[key] = value; }

        public static void Invoke<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key, TValue value) { dict[key] = value; }
    }
}
