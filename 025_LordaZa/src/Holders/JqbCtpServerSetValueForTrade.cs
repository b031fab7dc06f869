namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Start-up tick: the CTP trade servers of the built-in list (Window1.JqbCtpServerSetValueForTrade).
    /// </summary>
    public static class JqbCtpServerSetValueForTrade
    {
        public static void Invoke(LordaZa.Window1 window) { window.JqbCtpServerSetValueForTrade(); }
    }
}
