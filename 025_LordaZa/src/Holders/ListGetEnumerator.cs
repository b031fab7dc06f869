namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.GetEnumerator().
    /// </summary>
    public static class ListGetEnumerator
    {
        public static System.Collections.Generic.List<T>.Enumerator Invoke<T>(System.Collections.Generic.List<T> list) { return list.GetEnumerator(); }
    }
}
