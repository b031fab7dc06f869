// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
using System.Collections.Generic;

namespace Holders
{
    internal static class StringBytesDictionaryItem
    {
        internal static byte[] InvokeOnTarget(Dictionary<string, byte[]> dict, string key) { return dict[key]; }
    }
}
