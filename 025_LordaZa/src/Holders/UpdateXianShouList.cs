namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The futures quote batch shows each shown row's current volume (Window1.UpdateXianShouList).
    /// </summary>
    public static class UpdateXianShouList
    {
        public static void Invoke(LordaZa.Window1 window, System.Collections.Generic.Dictionary<int, ObservableClass.JqbXianShouHelpClass> dict) { window.UpdateXianShouList(dict); }
    }
}
