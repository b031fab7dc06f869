namespace LordaZa
{
    /// <summary>
    /// Error log of the program; lines go to the text log of StringHelp.
    /// </summary>
    public class LogHelp
    {
        public static void LogWriteByCurrentUserWithInitDir(string message)
        {
            StringHelp.WriteLogToFile(message);
        }

        public static void LogError(string message)
        {
            StringHelp.WriteLogToFile(message);
        }

        public class LogHelper
        {
            public static void WriteLog(string message)
            {
                StringHelp.WriteLogToFile(message);
            }
        }
    }
}
