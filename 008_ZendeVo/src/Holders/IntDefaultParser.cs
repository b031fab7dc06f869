// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class IntDefaultParser
    {
        internal static int Invoke(string text) { int result; return int.TryParse(text, out result) ? result : 0; }
    }
}
