namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary[key].
    /// </summary>
    public static class RowDefStatueDictItem
    {
        public static TValue GetValue<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict[key]; }
    }
}
