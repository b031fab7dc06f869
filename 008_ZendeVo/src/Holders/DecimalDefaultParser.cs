// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class DecimalDefaultParser
    {
        internal static decimal Invoke(string text) { decimal result; return decimal.TryParse(text, out result) ? result : 0; }
    }
}
