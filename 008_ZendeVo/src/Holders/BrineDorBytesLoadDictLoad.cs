// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
namespace Holders
{
    internal static class StateHolder10
    {
        internal static void Invoke(ZendeVo.BrineDorBytesLoadDict dict, string directoryFullPath) { dict.Load(directoryFullPath); }
    }
}
