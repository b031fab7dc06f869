namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.Count.
    /// </summary>
    public static class CanvasListCount
    {
        public static int Invoke<T>(System.Collections.Generic.List<T> list) { return list.Count; }
    }
}
