// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class LongValueResolver
    {
        internal static long Invoke(string text, long defaultValue) { long result; return long.TryParse(text, out result) ? result : defaultValue; }
    }
}
