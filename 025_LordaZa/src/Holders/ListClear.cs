namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.Clear().
    /// </summary>
    public static class ListClear
    {
        public static void Clear<T>(System.Collections.Generic.List<T> list) { list.Clear(); }

        public static void Invoke<T>(System.Collections.Generic.List<T> list) { list.Clear(); }

        public static void Apply<T>(System.Collections.Generic.List<T> list) { list.Clear(); }
    }
}
