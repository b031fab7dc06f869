namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list[index] = value.
    /// </summary>
    public static class SetRowStatueListItem
    {
        public static void SetItem<T>(System.Collections.Generic.List<T> list, int index, T value) { list[index] = value; }

        public static void Invoke<T>(System.Collections.Generic.List<T> list, int index, T value) { list[index] = value; }
    }
}
