namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: dictionary[key].
    /// </summary>
    public static class ChartCanvasesItem
    {
        public static TValue Invoke<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> dict, TKey key) { return dict[key]; }
    }
}
