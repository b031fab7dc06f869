namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.RemoveAt(index).
    /// </summary>
    public static class SharedHolder1302
    {
        public static void GetItemAt<T>(System.Collections.Generic.List<T> list, int index) { list.RemoveAt(index); }
    }
}
