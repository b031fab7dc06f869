// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class LongDefaultParser
    {
        internal static long Invoke(string text) { long result; return long.TryParse(text, out result) ? result : 0; }
    }
}
