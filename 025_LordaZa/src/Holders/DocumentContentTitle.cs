namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The chart label of a document: a chart page is titled by its label (Window1.IntradayChartCreate).
    /// </summary>
    public static class DocumentContentTitle
    {
        public static string GetLabel(AvalonDock.DocumentContent document) { return document.Title; }
    }
}
