/*
 * Appends a timestamped line to a text file. The file's UTF-8 lines are read, the new line is
 * added, and every line is written back through StringWriteHelpUtf8.
 */
using System ; 
using System . Collections . Generic ; 
using System . Linq ; 
using System . Text ; 
using System . Threading . Tasks ; 
using System . IO ; 

namespace ZendeVo
{ 
    public class ObrivexLogWriteTxtHelp
    {
        public static void LogWrite(string logFileShortName, string logText)
        {
            List<string> list = new List<string>();

            string appPath;
            // The short name is used as the path as given, so a relative name resolves against the
            // process's current directory.
            appPath = logFileShortName;
            if (File.Exists(appPath))
            {
                // A failed read throws, so the log is not overwritten with this line alone.
                list = File.ReadAllLines(appPath, Encoding.UTF8).ToList();
            }
            list.Add(DateTime.Now.ToString()+" " + logText);
            StringWriteHelpUtf8.WriteString(appPath, list);

        }
    }
} 
