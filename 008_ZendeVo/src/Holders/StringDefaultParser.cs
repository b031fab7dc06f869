// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class StringDefaultParser
    {
        internal static string Invoke(string text) { return text; }
    }
}
