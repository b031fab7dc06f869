using System;

namespace LordaZa
{
    /// <summary>
    /// 界面文字表(id -> 文字)和未处理异常的输出. The table is the obfuscator's hidden string table, so every
    /// id reads as an empty string.
    /// </summary>
    public static class CommonRes
    {
        public static string Str(int id)
        {
            return string.Empty;
        }

        public static void OutputUnHandledExceptionMessage(Exception exception)
        {
            CJqbErrorLog.SaveErrorLog(exception.ToString());
        }
    }
}
