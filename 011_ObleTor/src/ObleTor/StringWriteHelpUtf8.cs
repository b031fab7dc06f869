using System;
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace ObleTor
{
    public class StringWriteHelpUtf8
    {
        // Fields
        public static Encoding encoding = Encoding.UTF8;
        // Methods
        private StringWriteHelpUtf8()
        {
        }

        /// <summary>
        /// Overwrites the file rather than appending to it.
        /// </summary>
        public static void WriteString(string filePathName, List<string> ls)
        {
            WriteString(filePathName, false, ls);
        }

        /// <summary>
        /// 向硬盘文件中添加并写入字符串,不会加任何东西进行换行,只进行普通的自添加每个字符串
        /// </summary>
        /// <param name="filePathName">硬盘文件完整路径名，包括所在目录，和自身文件名</param>
        /// <param name="append">是否是向末尾追加</param>
        public static void WriteString(string filePathName, bool append, List<string> ls)
        {
            // Any error is swallowed, so callers get no signal that the write failed.
            try
            {
                StreamWriter sw;
                sw = new StreamWriter(filePathName, append, encoding);
                // Entries are written back to back, with no line breaks added.
                foreach (string str in ls)
                {
                    //写入
                    sw.Write(str);
                }
                sw.Flush();
                sw.Close();
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// 读取一个文本文档

        /// </summary>
        public static List<string> ReadString(string filePathName)
        {
            // A file that cannot be opened yields an empty list, because the exception is
            // swallowed.
            List<string> ls = new List<string>();
            try
            {
                StreamReader sr;
                sr = new StreamReader(filePathName, encoding);
                string str = "";
                //读字符串到结尾
                while (str != null)
                {
                    // At end of file ReadLine returns null, and that null is still added. So a
                    // read list always ends with one null entry, and an empty file gives a single
                    // null.
                    str = sr.ReadLine();
                    ls.Add(str);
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
