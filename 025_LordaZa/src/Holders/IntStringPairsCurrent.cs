namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: enumerator.Current.
    /// </summary>
    public static class InstanceHolder098
    {
        public static T c51c37b3a04727298eaf9f76776d9bac5<T>(System.Collections.Generic.IEnumerator<T> enumerator) { return enumerator.Current; }
    }
}
