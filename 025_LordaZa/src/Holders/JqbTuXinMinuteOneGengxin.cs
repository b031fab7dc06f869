namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch moves the open one-minute charts (Window1.JqbTuXinMinuteOneGengxin).
    /// </summary>
    public static class SingletonHolder0472
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd(LordaZa.Window1 window, System.Collections.Generic.Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> dict) { window.JqbTuXinMinuteOneGengxin(dict); }
    }
}
