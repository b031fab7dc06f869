namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch moves the open N-second charts (Window1.JqbTuXin15MiaoGengxin).
    /// </summary>
    public static class JqbTuXin15MiaoGengxin
    {
        public static void Invoke(LordaZa.Window1 window, System.Collections.Generic.Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> dict) { window.JqbTuXin15MiaoGengxin(dict); }
    }
}
