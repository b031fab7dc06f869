// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
using System;

namespace Holders
{
    internal static class DateDefaultParser
    {
        internal static DateTime Invoke(string text) { DateTime result; return DateTime.TryParse(text, out result) ? result : DateTime.MinValue; }
    }
}
