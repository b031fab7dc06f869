namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch updates the open intraday pages (Window1.JqbFenShiTuGengxin).
    /// </summary>
    public static class SingletonHolder0124
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd(LordaZa.Window1 window, System.Collections.Generic.Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> dict) { window.JqbFenShiTuGengxin(dict); }
    }
}
