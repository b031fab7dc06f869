// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class NewObject
    {
        internal static object Invoke() { return new object(); }
    }
}
