/*
 * Writes and reads text files line by line. CSVHelp joins each string array into one line with a
 * separator and splits each non-empty line back into fields, using Encoding.Default and letting IO
 * errors reach the caller. StringWriteHelpUtf8 and StringWriteHelpDefault store plain lines in
 * UTF-8 or the default encoding and swallow every exception, so a read that fails partway returns
 * the lines collected so far. Writers take an append flag, and the shorter overloads overwrite.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace ZendeVo
{
    public class CSVHelp
    {
        // CSV专用帮助类
        private CSVHelp()
        {
        }

        public static void WriteCSV(string filePathName, List<string[]> ls)
        {
            WriteCSV(filePathName, false, ls);
        }

        public static void WriteCSV(string filePathName, bool append, List<string[]> ls)
        {
            // With append false, the file is created or truncated. Encoding.Default depends on the
            // platform and machine, so a file written on one system can read differently on
            // another. Exceptions from opening or writing reach the caller.
            StreamWriter sr = new StreamWriter(filePathName, append, System.Text.Encoding.Default);
            foreach (string[] s in ls)
            {
                // Fields are joined without quoting, so a field holding a comma is read back as
                // extra fields: {"a,b","c"} is written as a,b,c and read back as three fields.
                sr.WriteLine(string.Join(",", s));
            }
            sr.Flush();
            sr.Close();
        }

        public static void WriteCSV(string filePathName, bool append, List<string[]> ls, string splitString)
        {
            StreamWriter sr = new StreamWriter(filePathName, append, System.Text.Encoding.Default);
            foreach (string[] s in ls)
            {
                sr.WriteLine(string.Join(splitString, s));
            }
            sr.Flush();
            sr.Close();
        }

        public static List<string[]> ReadCSV(string filePathName)
        {
            List<string[]> ls = new List<string[]>();
            StreamReader sr = new StreamReader(filePathName, System.Text.Encoding.Default);
            string line = "";
            // line starts as "" so the loop runs at least once, and it ends when ReadLine returns
            // null at end of file. Empty lines are skipped, but empty fields are kept: "x,,y"
            // gives three fields with an empty middle one.
            while (line != null)
            {
                line = sr.ReadLine();
                if (line != null && line.Length > 0)
                    ls.Add(line.Split(','));
            }
            sr.Close();
            return ls;
        }

        public static List<string[]> ReadCSV(string filePathName, string splitString)
        {
            List<string[]> ls = new List<string[]>();
            StreamReader sr = new StreamReader(filePathName, System.Text.Encoding.Default);
            string line = "";
            // Split uses the whole splitString as one separator, matching the join used when
            // writing.
            while (line != null)
            {
                line = sr.ReadLine();
                if (line != null && line.Length > 0)
                    ls.Add(line.Split(new string[] { splitString }, StringSplitOptions.None));
            }
            sr.Close();
            return ls;
        }
    }

    public class StringWriteHelpUtf8
    {
        /// <summary>
        /// Public and mutable: changing it switches the encoding for every later read and write of
        /// this class.
        /// </summary>
        public static System.Text.Encoding encoding = System.Text.Encoding.UTF8;

        private StringWriteHelpUtf8()
        {
        }

        public static void WriteString(string filePathName, List<string> ls)
        {
            WriteString(filePathName, false, ls);
        }

        public static void WriteString(string filePathName, bool append, List<string> ls)
        {
            // Every exception, such as a missing directory or a locked file, is caught and
            // dropped, so the caller gets no sign of failure.
            try
            {
                StreamWriter sr = new StreamWriter(filePathName, append, encoding);
                foreach (string s in ls)
                {
                    sr.WriteLine(s);
                }
                sr.Flush();
                sr.Close();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// A file of N lines gives N entries. A failed open gives an empty list.
        /// </summary>
        public static List<string> ReadString(string filePathName)
        {
            List<string> ls = new List<string>();
            try
            {
                // Unlike ReadCSV, empty lines are kept as empty entries.
                StreamReader sr = new StreamReader(filePathName, encoding);
                string line = "";
                while (line != null)
                {
                    line = sr.ReadLine();
                    if (line != null)
                        ls.Add(line);
                }
                sr.Close();
            }
            catch (Exception ex)
            {
            }
            return ls;
        }
    }

    /// <summary>
    /// Same behaviour as the UTF-8 helper but uses the system default code page. Its reads give
    /// one entry per line.
    /// </summary>
    public class StringWriteHelpDefault
    {
        /// <summary>
        /// Shared and mutable: a change affects all later calls of this class.
        /// </summary>
        public static System.Text.Encoding encoding = System.Text.Encoding.Default;

        private StringWriteHelpDefault()
        {
        }

        public static void WriteString(string filePathName, List<string> ls)
        {
            WriteString(filePathName, false, ls);
        }

        public static void WriteString(string filePathName, bool append, List<string> ls)
        {
            try
            {
                StreamWriter sr = new StreamWriter(filePathName, append, encoding);
                foreach (string s in ls)
                {
                    sr.WriteLine(s);
                }
                sr.Flush();
                sr.Close();
            }
            catch (Exception ex)
            {
            }
        }

        public static List<string> ReadString(string filePathName)
        {
            List<string> ls = new List<string>();
            try
            {
                StreamReader sr = new StreamReader(filePathName, encoding);
                string line = "";
                while (line != null)
                {
                    line = sr.ReadLine();
                    if (line != null)
                        ls.Add(line);
                }
                sr.Close();
            }
            catch (Exception ex)
            {
            }
            return ls;
        }
    }
}
