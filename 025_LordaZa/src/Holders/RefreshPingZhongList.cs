namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch fills the quote table's rows of its labels from their newest quotes (Window1.RefreshPingZhongList).
    /// </summary>
    public static class SingletonHolder060
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd(LordaZa.Window1 window, System.Collections.Generic.List<int> labels) { window.RefreshPingZhongList(labels); }
    }
}
