using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ClientStatusSaveHelp
{
    /// <summary>
    /// Saved client state (server lists and the like): an object kept in a binary file.
    /// </summary>
    public class StatusSaveHelp
    {
        /// <summary>
        /// The object saved in the file, or the given object when there is no file yet.
        /// </summary>
        public static object ObjectRead(object obj, string fileName)
        {
            if (!File.Exists(fileName))
            {
                return obj;
            }
            using (FileStream stream = File.OpenRead(fileName))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        public static void ObjectSave(object obj, string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                new BinaryFormatter().Serialize(stream, obj);
            }
        }
    }
}
