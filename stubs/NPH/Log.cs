// Stand-in for NPH.Log.Log of the vendor library NPH (not served): a queue of log lines that one background thread
// appends, with their time, to NPH.log beside the program.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace NPH.Log
{
    public static class Log
    {
        private static readonly BlockingCollection<string> queue = new BlockingCollection<string>();

        static Log()
        {
            var writer = new Thread(() =>
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NPH.log");
                foreach (string line in queue.GetConsumingEnumerable())
                    File.AppendAllText(path, line + Environment.NewLine);
            });
            writer.IsBackground = true;
            writer.Start();
        }

        public static void AddWriteLogTaskToQueue(string text)
        {
            queue.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text);
        }
    }
}
