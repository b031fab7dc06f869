// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
namespace Holders
{
    internal static class SingletonHolder008
    {
        internal static string Invoke(ref int value) { return value.ToString(); }
    }
}
