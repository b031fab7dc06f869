namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch updates the quote panels beside the intraday pages (Window1.JqbTuXingRightXinxiGengxin).
    /// </summary>
    public static class JqbTuXingRightXinxiGengxin
    {
        public static void Invoke(LordaZa.Window1 window, System.Collections.Generic.Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> dict) { window.JqbTuXingRightXinxiGengxin(dict); }
    }
}
