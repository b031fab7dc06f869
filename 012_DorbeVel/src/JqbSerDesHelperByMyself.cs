using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace DorbeVel
{
    /// <summary>
    /// 二进制文件(.jgn)反序列化字典
    /// </summary>
    public static class JqbSerDesHelperByMyself
    {
        /// <summary>
        /// 文件不存在时返回原字典
        /// </summary>
        public static Dictionary<K, V> JqbDesDictionary<K, V>(Dictionary<K, V> dict, string path)
        {
            if (!File.Exists(path))
            {
                return dict;
            }
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return (Dictionary<K, V>)new BinaryFormatter().Deserialize(stream);
            }
        }

        /// <summary>
        /// 商品的字典文件: ProcessCache\CacheForDetail\{商品标识}{名称}.jgn
        /// </summary>
        public static Dictionary<K, V> JqbDesDictionary<K, V>(int label, string name)
        {
            return JqbDesDictionary(new Dictionary<K, V>(), Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ProcessCache", "CacheForDetail", label + name + ".jgn"));
        }
    }
}
