namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Start-up tick: offers the Visual C++ 2008 runtime when it is not installed (Window1.CheckVc2008Installed).
    /// </summary>
    public static class CheckVc2008Installed
    {
        public static void Invoke(LordaZa.Window1 window) { window.CheckVc2008Installed(); }
    }
}
