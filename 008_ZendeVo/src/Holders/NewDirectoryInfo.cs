// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
using System.IO;

namespace Holders
{
    internal static class NewDirectoryInfo
    {
        internal static DirectoryInfo Invoke(string path) { return new DirectoryInfo(path); }
    }
}
