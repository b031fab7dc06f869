namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: new Dictionary<int, uint>().
    /// </summary>
    public static class c8af9701b94117dfefe7e97bf15dbec55
    {
        public static System.Collections.Generic.Dictionary<int, uint> c1ab25d2111fab45102c54cee2e5cc5fd() { return new System.Collections.Generic.Dictionary<int, uint>(); }
    }
}
