namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch shows each shown row's current volume (Window1.UpdateXianShouList).
    /// </summary>
    public static class SelfHolder066
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd(LordaZa.Window1 window, System.Collections.Generic.Dictionary<int, ObservableClass.JqbXianShouHelpClass> dict) { window.UpdateXianShouList(dict); }
    }
}
