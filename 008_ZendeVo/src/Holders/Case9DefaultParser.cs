// Obfuscator call proxy of CanShuJiaoZhen (its type is named only in the hidden table; the text is kept as it is): the plain call it hides.
namespace Holders
{
    internal static class Case9DefaultParser
    {
        internal static object Invoke(string text) { return text; }
    }
}
