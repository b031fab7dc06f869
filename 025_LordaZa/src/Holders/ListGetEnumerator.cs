namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: list.GetEnumerator().
    /// </summary>
    public static class InventoryTracker
    {
        public static System.Collections.Generic.List<T>.Enumerator c51c37b3a04727298eaf9f76776d9bac5<T>(System.Collections.Generic.List<T> list) { return list.GetEnumerator(); }
    }
}
