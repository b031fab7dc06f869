namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch fills the quote table's rows of its labels from their newest quotes (Window1.RefreshPingZhongList).
    /// </summary>
    public static class RefreshPingZhongList
    {
        public static void Invoke(LordaZa.Window1 window, System.Collections.Generic.List<int> labels) { window.RefreshPingZhongList(labels); }
    }
}
