// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
namespace Holders
{
    internal static class IntToString
    {
        internal static string Invoke(ref int value) { return value.ToString(); }
    }
}
