namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The quote table shows the rows of its mode again after a refill (Window1.ObrivexBindingDataGridForGupiaoandQihuoStatus; Window1.SectorButtonsAndTwsControl calls it at the same step).
    /// </summary>
    public static class SynonymDictionary
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd(LordaZa.Window1 window) { window.ObrivexBindingDataGridForGupiaoandQihuoStatus(); }
    }
}
