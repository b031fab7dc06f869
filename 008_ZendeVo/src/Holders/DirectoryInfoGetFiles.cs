// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
using System.IO;

namespace Holders
{
    internal static class DirectoryInfoGetFiles
    {
        internal static FileInfo[] InvokeOnTarget(DirectoryInfo info, string searchPattern) { return info.GetFiles(searchPattern); }
    }
}
