/*
 * Reads each file that DirectoryInfoGetFiles returns for a folder into memory. Each file's bytes
 * are stored under its FileInfoName, and one log line is written per file with that name and its
 * byte count. The public Load reaches the loading code through BrineDorBytesLoadDictLoad with the
 * path held in directoryFullPath. GetBytesValue then serves lookups from the dictionary that
 * loading produced.
 */
namespace ZendeVo
{
    using Holders;
    using SolbeTix;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Keeps every matched file in a folder as raw bytes in memory, keyed by the name
    /// FileInfoName returns for it.
    /// </summary>
    public class BrineDorBytesLoadDict
    {
        public Dictionary<string, byte[]> assemblyDictionary;
        public string directoryFullPath;

        public BrineDorBytesLoadDict()
        {
        }

        public void Load()
        {
            // directoryFullPath must be set before this call, since it is the only source of the
            // folder.
            BrineDorBytesLoadDictLoad.Invoke(this, this.directoryFullPath);
        }

        internal void Load(string directoryFullPath)
        {
            // Replaces any earlier dictionary, so a second Load discards the entries from the
            // first.
            this.assemblyDictionary = NewStringBytesDictionary.Invoke();
            DirectoryInfo directory = NewDirectoryInfo.Invoke(directoryFullPath);
            FileInfo[] files = DirectoryInfoGetFiles.InvokeOnTarget(directory, EncodedStringTable.ReadEncodedString(13));
            foreach (FileInfo file in files)
            {
                byte[] fileBytes = FileReadAllBytes.Invoke(FileInfoFullName.InvokeOnTarget(file));
                StringBytesDictionaryAdd.InvokeOnTarget(assemblyDictionary, FileInfoName.InvokeOnTarget(file), fileBytes);
                string prefix = EncodedStringTable.ReadEncodedString(1468);
                string fileName = FileInfoName.InvokeOnTarget(file);
                string separator = EncodedStringTable.ReadEncodedString(1479);
                // Copied to a local because IntToString takes it by ref.
                int length = fileBytes.Length;
                // The byte count is formatted between the prefix, the file name and the separator
                // from the string table.
                LogWriter.Invoke(LogMessageFormatter.Invoke(prefix, fileName, separator, IntToString.Invoke(ref length)));
            }
        }

        /// <summary>
        /// Returns null for a name that was not loaded; before any Load, assemblyDictionary itself
        /// is still null.
        /// </summary>
        public byte[] GetBytesValue(string keyForDllName)
        {
            if (DictionaryKeyChecker.InvokeOnTarget(assemblyDictionary, keyForDllName))
            {
                return StringBytesDictionaryItem.InvokeOnTarget(assemblyDictionary, keyForDllName);
            }
            return null;
        }
    }
}
