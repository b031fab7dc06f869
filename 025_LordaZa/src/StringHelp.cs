using System;
using System.IO;

namespace LordaZa
{
    /// <summary>
    /// String joins and checks the trading journal and the windows share, and the plain text log.
    /// </summary>
    public class StringHelp
    {
        public static string StringsCombine(params string[] strings)
        {
            return string.Concat(strings);
        }

        /// <summary>
        /// Key of several parts, joined as they are: ("1", "2", "rb1810") gives "12rb1810", the shape of the
        /// order keys (JqbCtpOrderHelp.JqbOrderKeyForCtp) that orderInsertActionDict is looked up with.
        /// </summary>
        public static string StringJoin(params object[] strings)
        {
            return string.Concat(strings);
        }

        /// <summary>
        /// Key of one position detail (one opening trade): trade day, trade id, direction (the CTP
        /// code as a number), strategy (sender) and instrument, each trimmed, joined with no
        /// separator.
        /// </summary>
        public static string GetPositionCombinationKey(string tradeDay, string tradeId, int direction, string sender, string instrumentId)
        {
            return string.Concat(tradeDay.Trim(), tradeId.Trim(), direction.ToString(), sender.Trim(), instrumentId.Trim());
        }

        /// <summary>
        /// A number stored as text; 0 when the text is not a number.
        /// </summary>
        public static int SendDefaultToInt(string str)
        {
            int value;
            int.TryParse(str, out value);
            return value;
        }

        public static bool IsNullOrEmpty(string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static bool GetStringEmptyJudge(string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static bool StringEquals(string str1, string str2)
        {
            return string.Equals(str1, str2);
        }

        /// <summary>
        /// Appends one line, with the time, to log\yyyyMMdd.txt under the start folder.
        /// </summary>
        public static void WriteLogToFile(string message)
        {
            try
            {
                string directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                Directory.CreateDirectory(directory);
                File.AppendAllText(Path.Combine(directory, DateTime.Now.ToString("yyyyMMdd") + ".txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + message + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        public static void AddLog(string message)
        {
            WriteLogToFile(message);
        }
    }
}
