// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class DecimalValueResolver
    {
        internal static decimal Invoke(string text, decimal defaultValue) { decimal result; return decimal.TryParse(text, out result) ? result : defaultValue; }
    }
}
