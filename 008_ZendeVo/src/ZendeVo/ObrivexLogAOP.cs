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
            /// <summary>
            /// Appends the text to Log\ObrivexLogAOP.txt under the application folder.
            /// </summary>
            public void WriteLog(string text)
            {
                ObrivexLogWriteTxtHelp.DllLoadLogWrite("ObrivexLogAOP.txt", text);
            }
        }
    }
}
