namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: timer.Start().
    /// </summary>
    public static class DispatcherTimerStart
    {
        public static void Invoke(System.Windows.Threading.DispatcherTimer timer) { timer.Start(); }
    }
}
