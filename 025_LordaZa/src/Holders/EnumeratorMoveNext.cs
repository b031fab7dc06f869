namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: enumerator.MoveNext().
    /// </summary>
    public static class SharedHolder142
    {
        public static bool c51c37b3a04727298eaf9f76776d9bac5(System.Collections.IEnumerator enumerator) { return enumerator.MoveNext(); }
    }
}
