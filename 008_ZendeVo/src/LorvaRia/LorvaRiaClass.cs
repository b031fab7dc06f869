using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;

namespace LorvaRia
{
    /// <summary>
    /// Folder, file, pause, error-log and XML helpers the model catalogue code calls.
    /// </summary>
    public static class LorvaRiaClass
    {
        /// <summary>
        /// Suffix of the plug-in files the catalogue scans for.
        /// </summary>
        public static string indTeZhengType = ".dll";

        public static void Sleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        public static void ErrorMessageAppendThread(string text)
        {
            ZendeVo.ObrivexLogAOP.WriteLog.WriteLog(text);
        }

        public static bool ObrivexDirectoryExists(string directory)
        {
            return Directory.Exists(directory);
        }

        public static void ObrivexDirectoryCreate(string directory)
        {
            Directory.CreateDirectory(directory);
        }

        /// <summary>
        /// Files matching the pattern in the folder and all folders below it.
        /// </summary>
        public static IEnumerable<string> ObrivexFileGetFilesFromAll(string directory, string searchPattern)
        {
            return Directory.GetFiles(directory, searchPattern, SearchOption.AllDirectories);
        }

        /// <summary>
        /// Reads an object of the receiver's declared type from an XML file written by
        /// DataContractSerializer (which also handles dictionaries).
        /// </summary>
        public static object DeserializationOfXMLfilePath<T>(this T obj, string filePath)
        {
            using (FileStream stream = File.OpenRead(filePath))
            {
                return new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }
    }
}
