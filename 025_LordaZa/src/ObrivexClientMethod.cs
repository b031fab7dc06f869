using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace LordaZa
{
    /// <summary>
    /// The client's saved-state files: an object is written to an XML file (DataContractSerializer,
    /// which also takes the [Serializable] records and dictionaries) and read back at start. A
    /// missing or unreadable file leaves the current value. The key-file arguments of the
    /// encrypted variants are accepted but not used: the files are written in plain XML.
    /// </summary>
    public static class ObrivexClientMethod
    {
        /// <summary>Joins path parts as they are written (the callers give the separators).</summary>
        public static string ObrivexPathConnect(params string[] parts)
        {
            return string.Concat(parts);
        }

        /// <summary>The object in the file, or <paramref name="current"/> when there is none.</summary>
        public static T ObrivexDeserialFileToObj<T>(T current, string fileName)
        {
            T value = current;
            Read(ref value, fileName);
            return value;
        }

        /// <summary>Reads the file into <paramref name="value"/> (key files unused).</summary>
        public static void ObrivexDeserialFileToObj<T>(Window1 owner, ref T value, string fileName, string keyArgsName, string keyPath)
        {
            Read(ref value, fileName);
        }

        /// <summary>Reads the file named <paramref name="fileName"/> beside the program (key files unused).</summary>
        public static T ObrivexDeserialFileToObj_4<T>(Window1 owner, T current, string fileName, string keyArgsName, string keyPath)
        {
            T value = current;
            Read(ref value, InStartPath(fileName));
            return value;
        }

        /// <summary>Reads the file into <paramref name="value"/>.</summary>
        public static void ObrivexDeserialFileToObj_4<T>(ref T value, string fileName)
        {
            Read(ref value, fileName);
        }

        /// <summary>Writes the object to the file; a bare file name goes beside the program (key file unused).</summary>
        public static void ObrivexSerialObjToFileNew<T>(Window1 owner, T value, string fileName, string keyName)
        {
            ObrivexSerialObjToFileNew(value, InStartPath(fileName));
        }

        /// <summary>Writes the object to the file, creating its folder.</summary>
        public static void ObrivexSerialObjToFileNew<T>(T value, string fileName)
        {
            string directory = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                new DataContractSerializer(typeof(T)).WriteObject(writer, value);
            }
        }

        /// <summary>Error log.</summary>
        public static void ObrivexWriteErrSql(string message)
        {
            CJqbErrorLog.SaveErrorLog(message);
        }

        private static string InStartPath(string fileName)
        {
            return Path.IsPathRooted(fileName) || fileName.IndexOfAny(new[] { '\\', '/' }) >= 0 ? fileName : Path.Combine(Window1.jqbAppStartPath, fileName);
        }

        private static void Read<T>(ref T value, string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return;
            }
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                using (XmlReader reader = XmlReader.Create(stream))
                {
                    value = (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
                }
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(fileName + ": " + ex);
            }
        }
    }
}
