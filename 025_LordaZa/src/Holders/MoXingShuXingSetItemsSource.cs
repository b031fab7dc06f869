namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: panel.SetItemsSource(info).
    /// </summary>
    public static class MoXingShuXingSetItemsSource
    {
        public static void Invoke(LordaZa.MoXing.ZhiBiaoMoXingShuXing panel, SolbeTix.ObrivexZhiBiaoMoXingInfoClass info) { panel.SetItemsSource(info); }
    }
}
