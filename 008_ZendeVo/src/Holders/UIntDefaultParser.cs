// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class UIntDefaultParser
    {
        internal static uint Invoke(string text) { uint result; return uint.TryParse(text, out result) ? result : 0; }
    }
}
