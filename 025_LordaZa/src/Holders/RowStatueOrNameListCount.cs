namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.Count.
    /// </summary>
    public static class RowStatueOrNameListCount
    {
        public static int Invoke<T>(System.Collections.Generic.List<T> list) { return list.Count; }
    }
}
