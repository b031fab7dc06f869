namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Saves the sectors and favourites after a sector edit (Window1.ObrivexMyLoveBanKuaiAndDictSer).
    /// </summary>
    public static class ObrivexMyLoveBanKuaiAndDictSer
    {
        public static void Call(LordaZa.Window1 window) { window.ObrivexMyLoveBanKuaiAndDictSer(); }

        public static void Invoke(LordaZa.Window1 window) { window.ObrivexMyLoveBanKuaiAndDictSer(); }
    }
}
