using System;
using System.Text;
using System.Reflection;

namespace App.Slots
{
    /// <summary>
    /// The obfuscator's hidden string table. Its encoded resource is not in the tree and is not
    /// decoded, so every offset reads as an empty string.
    /// </summary>
    class StringEncode
    {
        internal static readonly byte[] blobData = null;
        /// <summary>
        /// i is a byte offset into the hidden table; its text stays hidden.
        /// </summary>
        internal static string DecodeString(int i)
        {
            return String.Empty;
        }
    }
}
