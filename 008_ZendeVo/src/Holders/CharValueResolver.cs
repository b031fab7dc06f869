// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class CharValueResolver
    {
        internal static char Invoke(string text, char defaultValue) { char result; return char.TryParse(text, out result) ? result : defaultValue; }
    }
}
