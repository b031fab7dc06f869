// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
using System.IO;

namespace Holders
{
    internal static class FileInfoName
    {
        internal static string InvokeOnTarget(FileInfo info) { return info.Name; }
    }
}
