namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.Sort().
    /// </summary>
    public static class ListSort
    {
        public static void Invoke<T>(System.Collections.Generic.List<T> list) { list.Sort(); }
    }
}
