namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch moves the open one-minute charts (Window1.JqbTuXinMinuteOneGengxin).
    /// </summary>
    public static class JqbTuXinMinuteOneGengxin
    {
        public static void Invoke(LordaZa.Window1 window, System.Collections.Generic.Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> dict) { window.JqbTuXinMinuteOneGengxin(dict); }
    }
}
