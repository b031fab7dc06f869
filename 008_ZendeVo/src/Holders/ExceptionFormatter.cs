// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
using System;

namespace Holders
{
    internal static class ExceptionFormatter
    {
        internal static string InvokeOnTarget(Exception ex) { return ex.ToString(); }
    }
}
