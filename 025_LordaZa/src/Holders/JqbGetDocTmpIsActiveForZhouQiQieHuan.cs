namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The active period chart and its label (Window1.JqbGetDocTmpIsActiveForZhouQiQieHuan).
    /// </summary>
    public static class JqbGetDocTmpIsActiveForZhouQiQieHuan
    {
        public static void GetDocAndLabel(LordaZa.Window1 window, out AvalonDock.DocumentContent document, out string labelForTuXing) { window.JqbGetDocTmpIsActiveForZhouQiQieHuan(out document, out labelForTuXing); }
    }
}
