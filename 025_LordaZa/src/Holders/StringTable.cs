namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The obfuscator string table (id -> text); it stays hidden, so every id reads as an empty string.
    /// </summary>
    public static class StringTable
    {
        public static string GetConstant(int id) { return string.Empty; }
    }
}
