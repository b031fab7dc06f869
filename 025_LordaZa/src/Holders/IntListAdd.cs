namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.Add(item).
    /// </summary>
    public static class IntListAdd
    {
        public static void Add<T>(System.Collections.Generic.List<T> list, T item) { list.Add(item); }

        public static void Invoke<T>(System.Collections.Generic.List<T> list, T item) { list.Add(item); }
    }
}
