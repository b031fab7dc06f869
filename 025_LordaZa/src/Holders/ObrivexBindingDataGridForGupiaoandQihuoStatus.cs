namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The quote table shows the rows of its mode again after a refill (Window1.ObrivexBindingDataGridForGupiaoandQihuoStatus; Window1.SectorButtonsAndTwsControl calls it at the same step).
    /// </summary>
    public static class ObrivexBindingDataGridForGupiaoandQihuoStatus
    {
        public static void Invoke(LordaZa.Window1 window) { window.ObrivexBindingDataGridForGupiaoandQihuoStatus(); }
    }
}
