// Obfuscator call proxy of CanShuJiaoZhen (its type is named only in the hidden table; the text is kept as it is): the plain call it hides.
namespace Holders
{
    internal static class Case0ValueResolver
    {
        internal static object Invoke(string text, object defaultValue) { return string.IsNullOrEmpty(text) ? defaultValue : text; }
    }
}
