namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: After a quote batch the order panel's best bid and ask follow the latest quote (Window1.JqbCtpXiaDanBanGengXingForRecDataing).
    /// </summary>
    public static class SingletonHolder0557
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd(LordaZa.Window1 window) { window.JqbCtpXiaDanBanGengXingForRecDataing(); }
    }
}
