// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class DoubleValueResolver
    {
        internal static double Invoke(string text, double defaultValue) { double result; return double.TryParse(text, out result) ? result : defaultValue; }
    }
}
