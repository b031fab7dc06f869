namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Start-up tick: the settings and quote folders under the program folder (Window1.JqbDesForCheckDirectory).
    /// </summary>
    public static class JqbDesForCheckDirectory
    {
        public static void Invoke(LordaZa.Window1 window) { LordaZa.Window1.JqbDesForCheckDirectory(); }
    }
}
