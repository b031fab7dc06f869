namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: panel.Show().
    /// </summary>
    public static class ShowZhiBiaoMoXingShuXing
    {
        public static void Invoke(LordaZa.MoXing.ZhiBiaoMoXingShuXing panel) { panel.Show(); }
    }
}
