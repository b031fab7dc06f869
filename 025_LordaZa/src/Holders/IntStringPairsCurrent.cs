namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: enumerator.Current.
    /// </summary>
    public static class IntStringPairsCurrent
    {
        public static T Invoke<T>(System.Collections.Generic.IEnumerator<T> enumerator) { return enumerator.Current; }
    }
}
