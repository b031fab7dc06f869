namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.Count.
    /// </summary>
    public static class SingletonHolder0126
    {
        public static int Invoke<T>(System.Collections.Generic.List<T> list) { return list.Count; }
    }
}
