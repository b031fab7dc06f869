// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
using System.Collections.Generic;

namespace Holders
{
    internal static class StringIntDictionaryTryGetValue
    {
        internal static bool Invoke(Dictionary<string, int> dict, string key, ref int value) { return dict.TryGetValue(key, out value); }
    }
}
