// Obfuscator call proxy of BrineDorBytesLoadDict: the plain call it hides.
namespace Holders
{
    internal static class LogWriter
    {
        internal static void Invoke(string text) { ZendeVo.ObrivexLogAOP.WriteLog.WriteLog(text); }
    }
}
