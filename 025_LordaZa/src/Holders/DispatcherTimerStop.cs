namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: timer.Stop().
    /// </summary>
    public static class DispatcherTimerStop
    {
        public static void Invoke(System.Windows.Threading.DispatcherTimer timer) { timer.Stop(); }
    }
}
