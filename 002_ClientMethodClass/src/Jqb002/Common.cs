using System;
using System.IO;

namespace Jqb002
{
    public class Common
    {
        /// <summary>
        /// Appends one timestamped line to log.txt beside the program.
        /// </summary>
        public static void WriteLogToTxt(string text)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), DateTime.Now + " " + text + Environment.NewLine);
        }
    }
}
