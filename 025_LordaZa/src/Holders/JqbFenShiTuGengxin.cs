namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch updates the open intraday pages (Window1.JqbFenShiTuGengxin).
    /// </summary>
    public static class JqbFenShiTuGengxin
    {
        public static void Invoke(LordaZa.Window1 window, System.Collections.Generic.Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> dict) { window.JqbFenShiTuGengxin(dict); }
    }
}
