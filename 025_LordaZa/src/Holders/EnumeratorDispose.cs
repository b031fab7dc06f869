namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: enumerator.Dispose().
    /// </summary>
    public static class DiagnosticsLog
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5(System.IDisposable enumerator) { enumerator.Dispose(); }
    }
}
