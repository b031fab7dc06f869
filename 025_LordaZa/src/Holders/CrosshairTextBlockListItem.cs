namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list[index].
    /// </summary>
    public static class CrosshairTextBlockListItem
    {
        public static T Invoke<T>(System.Collections.Generic.List<T> list, int index) { return list[index]; }
    }
}
