namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Start-up tick: plug-in assemblies resolve from the loaded plug-in bytes (Window1.JqbAppDomainMainResolve).
    /// </summary>
    public static class JqbAppDomainMainResolve
    {
        public static void Invoke(LordaZa.Window1 window) { window.JqbAppDomainMainResolve(); }
    }
}
