namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: pair.Value.
    /// </summary>
    public static class InstanceHolder096
    {
        public static TValue c1ab25d2111fab45102c54cee2e5cc5fd<TKey, TValue>(ref System.Collections.Generic.KeyValuePair<TKey, TValue> pair) { return pair.Value; }
    }
}
