namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: sequence.GetEnumerator().
    /// </summary>
    public static class IntStringPairsGetEnumerator
    {
        public static System.Collections.Generic.IEnumerator<T> Invoke<T>(System.Collections.Generic.IEnumerable<T> items) { return items.GetEnumerator(); }
    }
}
