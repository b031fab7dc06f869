namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Saves the order settings (Window1.JqbSerCtpOrderSet).
    /// </summary>
    public static class InstanceHolder0223
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd() { LordaZa.Window1.JqbSerCtpOrderSet(); }
    }
}
