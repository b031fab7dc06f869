namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: new Dictionary<int, uint>().
    /// </summary>
    public static class NewIntUIntDictionary
    {
        public static System.Collections.Generic.Dictionary<int, uint> Invoke() { return new System.Collections.Generic.Dictionary<int, uint>(); }
    }
}
