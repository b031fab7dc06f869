namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: panel.YesEvent += handler.
    /// </summary>
    public static class AddMoXingShuXingYesEvent
    {
        public static void Invoke(LordaZa.MoXing.ZhiBiaoMoXingShuXing panel, LordaZa.MoXing.ZhiBiaoMoXingShuXing.YesEventHandler handler) { panel.YesEvent += handler; }
    }
}
