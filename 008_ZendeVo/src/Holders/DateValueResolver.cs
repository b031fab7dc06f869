// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
using System;

namespace Holders
{
    internal static class DateValueResolver
    {
        internal static DateTime Invoke(string text, DateTime defaultValue) { DateTime result; return DateTime.TryParse(text, out result) ? result : defaultValue; }
    }
}
