namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch moves the open period charts (Window1.JqbTuXin15MinuteGengxin, the chart update of the relay's futures batches).
    /// </summary>
    public static class SingletonHolder0027
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd(LordaZa.Window1 window, System.Collections.Generic.Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> dict) { window.JqbTuXin15MinuteGengxin(dict); }
    }
}
