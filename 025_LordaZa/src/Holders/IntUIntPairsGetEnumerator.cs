namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: sequence.GetEnumerator().
    /// </summary>
    public static class SingletonHolder0572
    {
        public static System.Collections.Generic.IEnumerator<T> c51c37b3a04727298eaf9f76776d9bac5<T>(System.Collections.Generic.IEnumerable<T> items) { return items.GetEnumerator(); }
    }
}
