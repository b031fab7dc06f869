namespace Holders
{
    /// <summary>
    /// The obfuscator's hidden string table. Its encoded resource is not in the tree and is not
    /// decoded, so every offset reads as an empty string.
    /// </summary>
    internal class EncodedStringTable
    {
        internal static readonly byte[] DecodedBytes;

        public EncodedStringTable()
        {
        }

        /// <summary>
        /// i is a byte offset into the hidden table; its text stays hidden.
        /// </summary>
        internal static string ReadEncodedString(int i)
        {
            return string.Empty;
        }
    }
}
