namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.Sort().
    /// </summary>
    public static class InstanceHolder1385
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5<T>(System.Collections.Generic.List<T> list) { list.Sort(); }
    }
}
