// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
using System.Collections.Generic;

namespace Holders
{
    internal static class StringIntDictionaryAdd
    {
        internal static void Invoke(Dictionary<string, int> dict, string key, int value) { dict.Add(key, value); }
    }
}
