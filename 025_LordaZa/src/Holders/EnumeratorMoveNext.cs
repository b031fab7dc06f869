namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: enumerator.MoveNext().
    /// </summary>
    public static class EnumeratorMoveNext
    {
        public static bool Invoke(System.Collections.IEnumerator enumerator) { return enumerator.MoveNext(); }
    }
}
