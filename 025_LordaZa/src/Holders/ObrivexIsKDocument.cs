namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Whether a document is a period chart.
    /// </summary>
    public static class ObrivexIsKDocument
    {
        public static bool Check(AvalonDock.DocumentContent document) { return LordaZa.Window1.obrivexIsKDocument(document); }
    }
}
