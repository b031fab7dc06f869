// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
using System.IO;

namespace Holders
{
    internal static class FileContentReader
    {
        internal static string InvokeOnTarget(FileInfo info) { return info.FullName; }
    }
}
