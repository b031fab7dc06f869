namespace ZendeVo
{
    public class ObrivexLog
    {
        private static readonly object fileLock = new object();

        /// <summary>
        /// Appends the text to Log\ObrivexExceptionLog.txt under the application folder, one
        /// writer at a time.
        /// </summary>
        public static void WriteExceptionLogFile(string text)
        {
            lock (fileLock)
            {
                ObrivexLogWriteTxtHelp.DllLoadLogWrite("ObrivexExceptionLog.txt", text);
            }
        }

        public static void WriteAndReadExceptionLogFile(string text)
        {
            WriteExceptionLogFile(text);
        }
    }
}
