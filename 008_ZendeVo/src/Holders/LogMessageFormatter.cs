// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
namespace Holders
{
    internal static class LogMessageFormatter
    {
        internal static string Invoke(string a, string b, string c, string d) { return string.Concat(a, b, c, d); }
    }
}
