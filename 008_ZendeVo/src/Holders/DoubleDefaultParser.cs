// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class DoubleDefaultParser
    {
        internal static double Invoke(string text) { double result; return double.TryParse(text, out result) ? result : 0; }
    }
}
