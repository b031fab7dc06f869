/*
 * Appends one line, stamped with the local time, to a named text file in the Log folder under the
 * application base directory. It reads every existing line as UTF-8, adds the new one and rewrites
 * the whole file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZendeVo;
using System.IO;

namespace ZendeVo
{
    public class ObrivexLogWriteTxtHelp
    {
        public static void DllLoadLogWrite(string logFileShortName, string logText)
        {
            List<string> dllLogList = new List<string>();

            // The Log folder must already exist, because File.WriteAllLines does not create
            // directories.
            string strDllLogFileName = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Log", logFileShortName);

            if (File.Exists(strDllLogFileName))
            {
                dllLogList = (File.ReadAllLines(strDllLogFileName,System.Text.Encoding.UTF8)).ToList();
            }

            dllLogList.Add(DateTime.Now.ToString() + ": " + logText);

            File.WriteAllLines(strDllLogFileName, dllLogList);
        }
    }
}
