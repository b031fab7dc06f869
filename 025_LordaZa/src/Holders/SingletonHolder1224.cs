namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The chart label of a document (Window1.JqbGetLabelForTuXingFromTabItem).
    /// </summary>
    public static class SingletonHolder1224
    {
        public static string GetLabel(AvalonDock.DocumentContent document) { return LordaZa.Window1.JqbGetLabelForTuXingFromTabItem(document); }
    }
}
