// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class FloatValueResolver
    {
        internal static float Invoke(string text, float defaultValue) { float result; return float.TryParse(text, out result) ? result : defaultValue; }
    }
}
