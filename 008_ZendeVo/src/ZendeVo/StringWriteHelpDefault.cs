using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace ZendeVo
{
    /// <summary>
    /// 工具类(序列流化对象 不同类扩展这个类可以实现分别操作 )
    /// </summary>
    public class StringWriteHelpDefault
    {
        private StringWriteHelpDefault()
        {

        }

        /// <summary>
        /// Encoding.Default is the machine's ANSI code page, so a file may read differently on a
        /// machine with another code page.
        /// </summary>
        public static Encoding encoding = Encoding.Default; //默认ANSI编码格式

        /// <summary>
        /// 一次性写的文件内容 覆盖原文件
        /// </summary>
        /// <param name="filePathName">文件名</param>
        /// <param name="ls">写入内容</param>
        public static void WriteString(string filePathName, List<string> ls)
        {
            WriteString(filePathName, false, ls);
        }

        /// <summary>
        /// Writes each item followed by a line terminator. When append is false the file is
        /// overwritten. Any exception is passed on to the caller, so a failed write is reported.
        /// </summary>
        public static void WriteString(string filePathName, bool append, List<string> ls)
        {
            try
            {
                StreamWriter file = new StreamWriter(filePathName, append, encoding);
                foreach (string str in ls)
                {
                    file.WriteLine(str);
                 
                }

                file.Flush();
                file.Close();
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Returns lines without their terminators. A missing or unreadable file gives an empty
        /// list, and a failure partway through returns the lines read so far.
        /// </summary>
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
                     {
                         ls.Add(line);
                     }
                 }
                 sr.Close();

            }
            catch (Exception)
            {
            }
            return ls;

        }
    }

}
