namespace ZendeVo
{
    public class ObrivexLog
    {
        /// <summary>
        /// Appends the text to Log\ObrivexExceptionLog.txt under the application folder.
        /// </summary>
        public static void WriteExceptionLogFile(string text)
        {
            ObrivexLogWriteTxtHelp.DllLoadLogWrite("ObrivexExceptionLog.txt", text);
        }

        public static void WriteAndReadExceptionLogFile(string text)
        {
            WriteExceptionLogFile(text);
        }
    }
}
