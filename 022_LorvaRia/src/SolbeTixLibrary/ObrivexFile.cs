using System;
using System.IO;

namespace SolbeTixLibrary
{
    public class ObrivexFile
    {
        /// <summary>
        /// Appends one timestamped line to logs.txt beside the program.
        /// </summary>
        public static void ObrivexWriteAndSaveLogs(string text)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs.txt"), DateTime.Now + " " + text + Environment.NewLine);
        }
    }
}
