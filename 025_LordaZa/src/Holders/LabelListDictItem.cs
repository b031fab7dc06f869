namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary[key].
    /// </summary>
    public static class LabelListDictItem
    {
        public static TValue Get<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict[key]; }

        public static TValue Invoke<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict[key]; }

        public static TValue GetValue<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict[key]; }
    }
}
