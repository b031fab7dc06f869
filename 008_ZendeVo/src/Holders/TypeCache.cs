// Obfuscator holder of CanShuJiaoZhen: the cached name-to-case map of its type switch.
using System.Collections.Generic;

namespace Holders
{
    internal static class TypeCache
    {
        internal static Dictionary<string, int> FirstKeyMap;
    }
}
