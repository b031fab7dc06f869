namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: panel.Show().
    /// </summary>
    public static class ShowHolder
    {
        public static void Invoke(LordaZa.MoXing.ZhiBiaoMoXingShuXing panel) { panel.Show(); }
    }
}
