// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
using System.Collections.Generic;

namespace Holders
{
    internal static class TypeCodeMapFactory
    {
        internal static Dictionary<string, int> Invoke(int capacity) { return new Dictionary<string, int>(capacity); }
    }
}
