using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace LordaZa
{
    /// <summary>
    /// 字符串数组的列表存成 XML 文件(每行一个 row 元素, 每格一个 cell 元素)和读回.
    /// </summary>
    public static class XmlOpration
    {
        public static void SaveList(string fileName, List<string[]> rows)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            new XElement("rows", rows.Select(row => new XElement("row", row.Select(cell => new XElement("cell", cell))))).Save(fileName);
        }

        public static bool Exist(string fileName)
        {
            return File.Exists(fileName);
        }

        public static List<string[]> ReadXml(string fileName)
        {
            return XElement.Load(fileName).Elements("row").Select(row => row.Elements("cell").Select(cell => cell.Value).ToArray()).ToList();
        }
    }
}
