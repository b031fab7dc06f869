// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
using System.IO;

namespace Holders
{
    internal static class FileInfoFullName
    {
        internal static string InvokeOnTarget(FileInfo info) { return info.FullName; }
    }
}
