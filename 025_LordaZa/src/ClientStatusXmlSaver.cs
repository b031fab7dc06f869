using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace LordaZa
{
    /// <summary>
    /// Saves a client state object (e.g. the user's sectors and favourites) to an XML file and
    /// reads it back. DataContractSerializer is used because the states are dictionaries.
    /// </summary>
    public static class ClientStatusXmlSaver<T>
    {
        /// <summary>
        /// The object in the file; <paramref name="current"/> when the file is missing.
        /// </summary>
        public static T LoadFromFile(T current, string fileName)
        {
            if (!File.Exists(fileName))
            {
                return current;
            }
            using (FileStream stream = File.OpenRead(fileName))
            using (XmlReader reader = XmlReader.Create(stream))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
            }
        }

        /// <summary>
        /// Writes the object to the file, creating its folder when needed.
        /// </summary>
        public static void SaveToFile(T value, string fileName)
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
    }
}
