using System.IO;
using System.Runtime.Serialization;

namespace RalneDex
{
    /// <summary>
    /// 报告文件的XML保存(DataContract 形式, 字典也可保存)
    /// </summary>
    public class Serializer
    {
        public static void Save<T>(T obj, string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                new DataContractSerializer(typeof(T)).WriteObject(stream, obj);
            }
        }

        public static void Save<T>(string fileName, T obj)
        {
            Save(obj, fileName);
        }
    }
}
