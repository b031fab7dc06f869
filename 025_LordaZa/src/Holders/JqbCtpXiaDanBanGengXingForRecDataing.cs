namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: After a quote batch the order panel's best bid and ask follow the latest quote (Window1.JqbCtpXiaDanBanGengXingForRecDataing).
    /// </summary>
    public static class JqbCtpXiaDanBanGengXingForRecDataing
    {
        public static void Invoke(LordaZa.Window1 window) { window.JqbCtpXiaDanBanGengXingForRecDataing(); }
    }
}
