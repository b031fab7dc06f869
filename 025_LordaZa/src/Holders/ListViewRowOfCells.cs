namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The list-view row shown for a row of cell values.
    /// </summary>
    public static class ListViewRowOfCells
    {
        public static object Invoke(object[] cells) { return cells; }

        public static object Call(object[] cells) { return cells; }
    }
}
