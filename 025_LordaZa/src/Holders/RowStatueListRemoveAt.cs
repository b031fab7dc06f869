namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.RemoveAt(index).
    /// </summary>
    public static class RowStatueListRemoveAt
    {
        public static void Invoke<T>(System.Collections.Generic.List<T> list, int index) { list.RemoveAt(index); }
    }
}
