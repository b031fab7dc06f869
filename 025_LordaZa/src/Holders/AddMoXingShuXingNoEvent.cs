namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: panel.NoEvent += handler.
    /// </summary>
    public static class AddMoXingShuXingNoEvent
    {
        public static void Invoke(LordaZa.MoXing.ZhiBiaoMoXingShuXing panel, LordaZa.MoXing.ZhiBiaoMoXingShuXing.NoEventHandler handler) { panel.NoEvent += handler; }
    }
}
