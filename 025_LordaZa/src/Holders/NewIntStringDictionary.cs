namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: new Dictionary<int, string>().
    /// </summary>
    public static class StaticHolder42
    {
        public static System.Collections.Generic.Dictionary<int, string> c1ab25d2111fab45102c54cee2e5cc5fd() { return new System.Collections.Generic.Dictionary<int, string>(); }
    }
}
