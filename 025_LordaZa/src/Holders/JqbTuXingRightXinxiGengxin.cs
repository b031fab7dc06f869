namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch updates the quote panels beside the intraday pages (Window1.JqbTuXingRightXinxiGengxin).
    /// </summary>
    public static class SingletonHolder0387
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd(LordaZa.Window1 window, System.Collections.Generic.Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> dict) { window.JqbTuXingRightXinxiGengxin(dict); }
    }
}
