namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list[index].
    /// </summary>
    public static class RowStatueOrNameListItem
    {
        public static T GetItemAt<T>(System.Collections.Generic.List<T> list, int index) { return list[index]; }
    }
}
