// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class IntValueResolver
    {
        internal static int Invoke(string text, int defaultValue) { int result; return int.TryParse(text, out result) ? result : defaultValue; }
    }
}
