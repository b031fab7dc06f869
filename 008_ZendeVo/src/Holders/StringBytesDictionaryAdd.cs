// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
using System.Collections.Generic;

namespace Holders
{
    internal static class StringBytesDictionaryAdd
    {
        internal static void InvokeOnTarget(Dictionary<string, byte[]> dict, string key, byte[] value) { dict.Add(key, value); }
    }
}
