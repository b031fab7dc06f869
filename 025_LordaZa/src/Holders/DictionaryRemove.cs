namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary.Remove(key).
    /// </summary>
    public static class SingletonHolder076
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { dict.Remove(key); }
    }
}
