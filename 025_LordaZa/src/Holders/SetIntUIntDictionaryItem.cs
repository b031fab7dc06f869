namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary[key] = value.
    /// </summary>
    public static class InstanceHolder101
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key, TValue value) { dict[key] = value; }

        public static void Invoke<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key, TValue value) { dict[key] = value; }
    }
}
