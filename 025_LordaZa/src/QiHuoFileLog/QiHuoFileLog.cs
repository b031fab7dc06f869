using System;

namespace QiHuoFileLog
{
    /// <summary>
    /// Log of the CTP trading code of the window: an exception goes to the client's error log.
    /// </summary>
    public class QiHuoFileLog
    {
        public static void LogMessage(Exception ext)
        {
            LordaZa.CJqbErrorLog.SaveErrorLog(ext.ToString());
        }
    }
}
