namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: panel.SetItemsSource(info).
    /// </summary>
    public static class ContextHolder92
    {
        public static void Invoke(LordaZa.MoXing.ZhiBiaoMoXingShuXing panel, SolbeTix.ObrivexZhiBiaoMoXingInfoClass info) { panel.SetItemsSource(info); }
    }
}
