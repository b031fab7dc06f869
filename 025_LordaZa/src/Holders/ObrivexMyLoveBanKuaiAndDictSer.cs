namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Saves the sectors and favourites after a sector edit (Window1.ObrivexMyLoveBanKuaiAndDictSer).
    /// </summary>
    public static class SingletonHolder1055
    {
        public static void Call(LordaZa.Window1 window) { window.ObrivexMyLoveBanKuaiAndDictSer(); }

        public static void c1ab25d2111fab45102c54cee2e5cc5fd(LordaZa.Window1 window) { window.ObrivexMyLoveBanKuaiAndDictSer(); }
    }
}
