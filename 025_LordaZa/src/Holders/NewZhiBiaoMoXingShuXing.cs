namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: new ZhiBiaoMoXingShuXing().
    /// </summary>
    public static class NewZhiBiaoMoXingShuXing
    {
        public static LordaZa.MoXing.ZhiBiaoMoXingShuXing Call() { return new LordaZa.MoXing.ZhiBiaoMoXingShuXing(); }
    }
}
