namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.Add(item).
    /// </summary>
    public static class SelfHolder042
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5<T>(System.Collections.Generic.List<T> list, T item) { list.Add(item); }

        public static void Invoke<T>(System.Collections.Generic.List<T> list, T item) { list.Add(item); }
    }
}
