namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Start-up tick: label 0 leaves the sectors and favourites, as it left the newest quotes just before (Window1.ObrivexLabelCheck).
    /// </summary>
    public static class ObrivexLabelCheck
    {
        public static void Invoke(LordaZa.Window1 window) { window.ObrivexLabelCheck(); }
    }
}
