using System.IO;
using Newtonsoft.Json;

namespace LordaZa
{
    /// <summary>
    /// 对象存成 JSON 文件和从 JSON 文件读回: 文件是 文件夹\名字.文件标记.json.
    /// </summary>
    public static class JqbHelp
    {
        public static void JqbJsonSerializeObject<T>(string folder, string name, T value, string fileTag)
        {
            File.WriteAllText(FileName(folder, name, fileTag), JsonConvert.SerializeObject(value, Formatting.Indented));
        }

        /// <summary>
        /// 读回的对象放进 value, 返回读的文件名.
        /// </summary>
        public static string JqbJsonDeserializeObject<T>(string folder, string name, out T value, string fileTag)
        {
            string fileName = FileName(folder, name, fileTag);
            value = JsonConvert.DeserializeObject<T>(File.ReadAllText(fileName));
            return fileName;
        }

        private static string FileName(string folder, string name, string fileTag)
        {
            return Path.Combine(folder, name + "." + fileTag + ".json");
        }
    }
}
