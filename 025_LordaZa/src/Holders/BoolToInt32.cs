namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Convert.ToInt32(value).
    /// </summary>
    public static class BoolToInt32
    {
        public static int ToInt32(bool value) { return System.Convert.ToInt32(value); }
    }
}
