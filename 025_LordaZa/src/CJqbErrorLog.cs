using System;
using System.IO;
using ZendeVo;

namespace LordaZa
{
    /// <summary>
    /// 客户端错误日志: 每条错误带时间追加到程序目录下 Log\ErrorLog.txt.
    /// </summary>
    public static class CJqbErrorLog
    {
        public static void SaveErrorLog(string errorText)
        {
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"));
            ObrivexLogWriteTxtHelp.DllLoadLogWrite("ErrorLog.txt", errorText);
        }
    }
}
