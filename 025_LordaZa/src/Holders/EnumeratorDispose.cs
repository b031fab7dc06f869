namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: enumerator.Dispose().
    /// </summary>
    public static class EnumeratorDispose
    {
        public static void Invoke(System.IDisposable enumerator) { enumerator.Dispose(); }
    }
}
