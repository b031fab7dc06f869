// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class CharDefaultParser
    {
        internal static char Invoke(string text) { char result; return char.TryParse(text, out result) ? result : default(char); }
    }
}
