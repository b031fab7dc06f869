namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: new Dictionary<int, string>().
    /// </summary>
    public static class NewIntStringDictionary
    {
        public static System.Collections.Generic.Dictionary<int, string> Invoke() { return new System.Collections.Generic.Dictionary<int, string>(); }
    }
}
