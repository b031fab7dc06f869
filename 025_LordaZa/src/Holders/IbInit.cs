namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Creates the IB control (Window1.IbInit).
    /// </summary>
    public static class IbInit
    {
        public static void Invoke(LordaZa.Window1 window) { window.IbInit(); }
    }
}
