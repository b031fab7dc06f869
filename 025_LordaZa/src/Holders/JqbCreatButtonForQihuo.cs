namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Start-up tick: the futures category buttons of the sector panel, in place of the favourites (Window1.JqbCreatButtonForQihuo).
    /// </summary>
    public static class JqbCreatButtonForQihuo
    {
        public static void Invoke(LordaZa.Window1 window) { window.JqbCreatButtonForQihuo(); }
    }
}
