using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LordaZa
{
    /// <summary>
    /// 把字符串列表逐行存进文件, 或从文件读回(没有该文件时是传入的列表).
    /// </summary>
    public static class Ser
    {
        public static void SerStringList(List<string> list, string fileName)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            File.WriteAllLines(fileName, list);
        }

        public static object DesStringList(List<string> list, string fileName)
        {
            return File.Exists(fileName) ? File.ReadAllLines(fileName).ToList() : list;
        }
    }
}
