namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary.Keys.
    /// </summary>
    public static class SingletonHolder1054
    {
        public static System.Collections.Generic.Dictionary<TKey, TValue>.KeyCollection Invoke<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict) { return dict.Keys; }
    }
}
