namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: DateTime.Now.
    /// </summary>
    public static class DateTimeNow
    {
        public static System.DateTime Now() { return System.DateTime.Now; }
    }
}
