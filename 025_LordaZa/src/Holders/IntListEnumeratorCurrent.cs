namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: List<int> enumerator: Current.
    /// </summary>
    public static class IntListEnumeratorCurrent
    {
        public static int Invoke(ref System.Collections.Generic.List<int>.Enumerator enumerator) { return enumerator.Current; }
    }
}
