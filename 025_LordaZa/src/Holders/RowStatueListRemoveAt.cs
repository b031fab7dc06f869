namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.RemoveAt(index).
    /// </summary>
    public static class InstanceHolder064
    {
        public static void Invoke<T>(System.Collections.Generic.List<T> list, int index) { list.RemoveAt(index); }
    }
}
