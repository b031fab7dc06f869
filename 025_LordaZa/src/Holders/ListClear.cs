namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.Clear().
    /// </summary>
    public static class SingletonHolder0592
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5<T>(System.Collections.Generic.List<T> list) { list.Clear(); }

        public static void Invoke<T>(System.Collections.Generic.List<T> list) { list.Clear(); }

        public static void Apply<T>(System.Collections.Generic.List<T> list) { list.Clear(); }
    }
}
