namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Whether a document is an intraday chart.
    /// </summary>
    public static class ObrivexIsFenShiDocument
    {
        public static bool Check(AvalonDock.DocumentContent document) { return LordaZa.Window1.obrivexIsFenShiDocument(document); }
    }
}
