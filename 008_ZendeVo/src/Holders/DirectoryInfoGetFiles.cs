// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
using System.IO;

namespace Holders
{
    internal static class SingletonHolder152
    {
        internal static FileInfo[] InvokeOnTarget(DirectoryInfo info, string searchPattern) { return info.GetFiles(searchPattern); }
    }
}
