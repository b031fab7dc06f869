namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch moves the open N-second charts (Window1.JqbTuXin15MiaoGengxin).
    /// </summary>
    public static class InstanceHolder1047
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd(LordaZa.Window1 window, System.Collections.Generic.Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> dict) { window.JqbTuXin15MiaoGengxin(dict); }
    }
}
