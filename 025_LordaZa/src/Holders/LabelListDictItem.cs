namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary[key].
    /// </summary>
    public static class SingletonHolder0064
    {
        public static TValue c51c37b3a04727298eaf9f76776d9bac5<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict[key]; }

        public static TValue Invoke<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict[key]; }

        public static TValue GetValue<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict[key]; }
    }
}
