// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class UIntValueResolver
    {
        internal static uint Invoke(string text, uint defaultValue) { uint result; return uint.TryParse(text, out result) ? result : defaultValue; }
    }
}
