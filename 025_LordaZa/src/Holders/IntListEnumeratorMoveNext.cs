namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: List<int> enumerator: MoveNext().
    /// </summary>
    public static class IntListEnumeratorMoveNext
    {
        public static bool Invoke(ref System.Collections.Generic.List<int>.Enumerator enumerator) { return enumerator.MoveNext(); }
    }
}
