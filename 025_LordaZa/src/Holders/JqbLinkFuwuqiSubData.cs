namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Start-up tick: subscribes the relay's quotes with the stored login and feed choices (Window1.JqbLinkFuwuqiSubData).
    /// </summary>
    public static class JqbLinkFuwuqiSubData
    {
        public static void Invoke(LordaZa.Window1 window, NPH.NetworkProxy login) { window.JqbLinkFuwuqiSubData(login); }
    }
}
