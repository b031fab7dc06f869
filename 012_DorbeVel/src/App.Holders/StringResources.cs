namespace App.Holders
{
    /// <summary>
    /// The obfuscator's string table. Its text is not in the tree and stays hidden: every read
    /// gives an empty string.
    /// </summary>
    internal static class StringResources
    {
        public static string ReadString(int offset)
        {
            return string.Empty;
        }
    }
}
