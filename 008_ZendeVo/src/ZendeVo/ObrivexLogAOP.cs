namespace ZendeVo
{
    /// <summary>
    /// The text log reached as ObrivexLogAOP.WriteLog.WriteLog(text).
    /// </summary>
    public class ObrivexLogAOP
    {
        public static readonly TextLog WriteLog = new TextLog();

        public class TextLog
        {
            private static readonly object fileLock = new object();

            /// <summary>
            /// Appends the text to Log\ObrivexLogAOP.txt under the application folder, one writer
            /// at a time.
            /// </summary>
            public void WriteLog(string text)
            {
                lock (fileLock)
                {
                    ObrivexLogWriteTxtHelp.DllLoadLogWrite("ObrivexLogAOP.txt", text);
                }
            }
        }
    }
}
