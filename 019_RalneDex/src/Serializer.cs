using System.IO;
using System.Xml.Serialization;

namespace RalneDex
{
    /// <summary>
    /// 报告文件的XML保存
    /// </summary>
    public class Serializer
    {
        public static void Save<T>(T obj, string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
            }
        }

        public static void Save<T>(string fileName, T obj)
        {
            Save(obj, fileName);
        }
    }
}
