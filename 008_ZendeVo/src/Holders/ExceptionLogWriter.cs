// Obfuscator call proxy of CanShuJiaoZhen: the plain call it hides.
namespace Holders
{
    internal static class ExceptionLogWriter
    {
        internal static void Invoke(string text) { ZendeVo.ObrivexLogAOP.WriteLog.WriteLog(text); }
    }
}
