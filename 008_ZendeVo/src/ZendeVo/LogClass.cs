namespace ZendeVo
{
    public class LogClass
    {
        /// <summary>
        /// Appends the text to Log\ExceptionLog.txt under the application folder.
        /// </summary>
        public static void ExceptionLogSaveInsertStatic(string text)
        {
            ObrivexLogWriteTxtHelp.DllLoadLogWrite("ExceptionLog.txt", text);
        }
    }
}
