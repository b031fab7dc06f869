namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list[index].
    /// </summary>
    public static class SharedHolder1302
    {
        public static T GetItemAt<T>(System.Collections.Generic.List<T> list, int index) { return list[index]; }
    }
}
