namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch moves the open period charts (Window1.JqbTuXin15MinuteGengxin, the chart update of the relay's futures batches).
    /// </summary>
    public static class JqbTuXin15MinuteGengxin
    {
        public static void Invoke(LordaZa.Window1 window, System.Collections.Generic.Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> dict) { window.JqbTuXin15MinuteGengxin(dict); }
    }
}
