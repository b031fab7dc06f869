// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class StringValueResolver
    {
        internal static string Invoke(string text, string defaultValue) { return string.IsNullOrEmpty(text) ? defaultValue : text; }
    }
}
