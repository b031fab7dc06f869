namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Start-up tick: the user folder (Window1.JqbSetPath).
    /// </summary>
    public static class JqbSetPath
    {
        public static void Invoke(LordaZa.Window1 window) { window.JqbSetPath(); }
    }
}
