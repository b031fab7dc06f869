namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary.Keys.
    /// </summary>
    public static class DictionaryKeys
    {
        public static System.Collections.Generic.Dictionary<TKey, TValue>.KeyCollection Invoke<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict) { return dict.Keys; }
    }
}
