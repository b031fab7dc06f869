/*
 * Writes lists of string arrays to text files as delimited lines and reads such files back into
 * lists of arrays, using the system default encoding both ways. Each array becomes one line with
 * its fields joined by the separator, and reading splits each non-empty line the same way. Fields
 * are not quoted, so a field that contains the separator reads back as extra fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Permissions;
namespace ZendeVo
{
    /// <summary>
    /// CSV操作帮助类
    /// </summary>
    public class CSVHelp
    {
        private CSVHelp()
        { }
        /// <summary>
        /// 替代原有方法，不追加，以“,”分割。省去了Join步骤
        /// </summary>
        /// <param name="filePathName"></param>
        /// <param name="ls"></param>
        public static void WriteCSV(string filePathName, List<string[]> ls)
        {
            // Overwrites the file with comma-joined lines, the same as calling the append overload
            // with false.
            WriteCSV(filePathName, false, ls);
        }
        /// <summary>
        /// 可选追加，以“,”分割
        /// </summary>
        /// <param name="filePathName"></param>
        /// <param name="append"></param>
        /// <param name="ls"></param>
        public static void WriteCSV(string filePathName, bool append, List<string[]> ls)
        {
            // With append false an existing file is truncated; with true the new lines go after
            // the existing content. If the file cannot be opened, the exception reaches the
            // caller.
            StreamWriter fileWriter = new StreamWriter(filePathName, append, System.Text.Encoding.Default);
            foreach (String[] item in ls)
            {
                // Example: {"a","b,c"} is written as a,b,c and reads back as three fields.
                fileWriter.WriteLine(String.Join(",", item));
            }
            fileWriter.Flush();
            fileWriter.Close();
        }
        /// <summary>
        /// 指定csv文件 自定义分隔符 指定分隔符追加CSV
        /// </summary>
        /// <param name="filePathName"></param>
        /// <param name="append"></param>
        /// <param name="ls"></param>
        /// <param name="splitString"></param>
        public static void WriteCSV(string filePathName, bool append, List<string[]> ls, string splitString)
        {
            StreamWriter fileWriter = new StreamWriter(filePathName, append, System.Text.Encoding.Default);
            foreach (String[] item in ls)
            {
                // The separator may be any string, including a multi-character one such as "||".
                fileWriter.WriteLine(String.Join(splitString, item));
            }
            fileWriter.Flush();
            fileWriter.Close();
        }
        /// <summary>
        /// 读取CSV
        /// </summary>
        /// <param name="filePathName"></param>
        /// <returns></returns>
        public static List<string[]> ReadCSV(string filePathName)
        {
            List<string[]> ls = new List<string[]>();
            StreamReader myTxtRead = new StreamReader(filePathName, System.Text.Encoding.Default);
            string txtLine = "";
            // The loop runs until ReadLine returns null at end of file; the initial empty string
            // only lets the first pass run.
            while (txtLine != null)
            {
                txtLine = myTxtRead.ReadLine();
                // Empty lines are skipped, so trailing newlines or blank lines give no empty
                // arrays; a line of only spaces is kept as a single field.
                if (txtLine != null && txtLine.Length > 0)
                {
                    // Consecutive commas give empty fields: "a,,b" becomes {"a","","b"}.
                    ls.Add(txtLine.Split(','));
                }
            }
            myTxtRead.Close();
            return ls;
        }

        /// <summary>
        /// 读取CSV 可选择分割规程符
        /// </summary>
        /// <param name="filePathName"></param>
        /// <param name="splitString"></param>
        /// <returns></returns>
        public static List<string[]> ReadCSV(string filePathName, string splitString)
        {
            List<string[]> ls = new List<string[]>();

            StreamReader myTxtRead = new StreamReader(filePathName, System.Text.Encoding.Default);
            string txtLine = "";

            //分隔符类型
            string[] split = new string[] { splitString };

            while (txtLine != null)
            {
                txtLine = myTxtRead.ReadLine();

                if (txtLine != null && txtLine.Length > 0)
                {//排除因为末尾多载入而可能发生的空白行，这对EXCEL有效。
                    // The whole separator string is matched, so a multi-character separator
                    // written by WriteCSV splits fields as written.
                    ls.Add(txtLine.Split(split, StringSplitOptions.None));
                }
            }
            myTxtRead.Close();
            return ls;
        }
    }
}
