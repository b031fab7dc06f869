namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Start-up tick: the favourites buttons of the sector panel (Window1.JqbClearAndCreatLoveButton).
    /// </summary>
    public static class JqbClearAndCreatLoveButton
    {
        public static void Invoke(LordaZa.Window1 window) { window.JqbClearAndCreatLoveButton(); }
    }
}
