// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class FloatDefaultParser
    {
        internal static float Invoke(string text) { float result; return float.TryParse(text, out result) ? result : 0; }
    }
}
