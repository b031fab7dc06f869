namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: pair.Key.
    /// </summary>
    public static class InstanceHolder0082
    {
        public static TKey c1ab25d2111fab45102c54cee2e5cc5fd<TKey, TValue>(ref System.Collections.Generic.KeyValuePair<TKey, TValue> pair) { return pair.Key; }
    }
}
