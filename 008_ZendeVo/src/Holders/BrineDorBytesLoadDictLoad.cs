// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
namespace Holders
{
    internal static class BrineDorBytesLoadDictLoad
    {
        internal static void Invoke(ZendeVo.BrineDorBytesLoadDict dict, string directoryFullPath) { dict.Load(directoryFullPath); }
    }
}
