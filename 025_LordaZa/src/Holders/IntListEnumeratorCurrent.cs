namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: List<int> enumerator: Current.
    /// </summary>
    public static class InstanceHolder0464
    {
        public static int c1ab25d2111fab45102c54cee2e5cc5fd(ref System.Collections.Generic.List<int>.Enumerator enumerator) { return enumerator.Current; }
    }
}
