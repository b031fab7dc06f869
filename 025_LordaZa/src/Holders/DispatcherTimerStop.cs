namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: timer.Stop().
    /// </summary>
    public static class HealthProbe
    {
        public static void Invoke(System.Windows.Threading.DispatcherTimer timer) { timer.Stop(); }
    }
}
