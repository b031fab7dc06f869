namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: List<int> enumerator: MoveNext().
    /// </summary>
    public static class SelfHolder141
    {
        public static bool c1ab25d2111fab45102c54cee2e5cc5fd(ref System.Collections.Generic.List<int>.Enumerator enumerator) { return enumerator.MoveNext(); }
    }
}
