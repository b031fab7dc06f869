// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
using System.IO;

namespace Holders
{
    internal static class FileReadAllBytes
    {
        internal static byte[] Invoke(string path) { return File.ReadAllBytes(path); }
    }
}
