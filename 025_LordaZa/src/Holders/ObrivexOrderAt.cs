namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list[index].
    /// </summary>
    public static class SharedHolder0762
    {
        public static T c51c37b3a04727298eaf9f76776d9bac5<T>(System.Collections.Generic.List<T> list, int index) { return list[index]; }
    }
}
