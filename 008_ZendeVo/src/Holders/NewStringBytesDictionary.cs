// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
using System.Collections.Generic;

namespace Holders
{
    internal static class NewStringBytesDictionary
    {
        internal static Dictionary<string, byte[]> Invoke() { return new Dictionary<string, byte[]>(); }
    }
}
