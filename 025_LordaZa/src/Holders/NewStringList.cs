namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: new List<string>().
    /// </summary>
    public static class NewStringList
    {
        public static System.Collections.Generic.List<string> Call() { return new System.Collections.Generic.List<string>(); }
    }
}
