namespace ZendeVo
{
    public class LogClass
    {
        private static readonly object fileLock = new object();

        /// <summary>
        /// Appends the text to Log\ExceptionLog.txt under the application folder, one writer at a
        /// time.
        /// </summary>
        public static void ExceptionLogSaveInsertStatic(string text)
        {
            lock (fileLock)
            {
                ObrivexLogWriteTxtHelp.DllLoadLogWrite("ExceptionLog.txt", text);
            }
        }
    }
}
