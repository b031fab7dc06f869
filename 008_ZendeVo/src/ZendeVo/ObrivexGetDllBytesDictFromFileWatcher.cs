/*
 * Maps a folder-name constant to the DLL bytes dictionary of the matching folder, with one
 * overload for each helper class. The test-client overload knows two folders and returns a new
 * dictionary filled from the helper's. The trade overload knows five folders and returns the
 * helper's own dictionary. Both overloads return null for any other folder name.
 */
using System.Collections.Generic;
using SolbeTix;

namespace ZendeVo
{
    public class ObrivexGetDllBytesDictFromFileWatcher
    {
        public ObrivexGetDllBytesDictFromFileWatcher()
        {

        }

        /// <summary>
        /// 根据目录返回Dll的字节文件字典，注意，测试系统需要private assembly
        /// </summary>
        public static Dictionary<string, byte[]> ObrivexGetDllBytesDict(string directory,ObrivexFilesWatchersForDllsHelpForTestClient obrivexFilesWatcherForTest)
        {
            // A separate dictionary: later Load calls on the helper do not add or remove entries
            // here, though the byte arrays are the same references the helper holds.
            Dictionary<string, byte[]> dicret = new Dictionary<string, byte[]>();
            
            // The argument must be the folder constant itself, not the combined full path, because
            // the cases compare against the constants; a null directory falls through to default.
            switch (directory)
            {
                case (ObrivexConstForDirectory.directoryForMoXingDiy): 
                    foreach(var kv in obrivexFilesWatcherForTest.brineDorBytesLoadDictForMoXingDiy.assemblyDictionary) 
                    {
                        // Add cannot meet a duplicate key here, because the source is itself a
                        // dictionary whose keys are unique.
                        dicret.Add(kv.Key,kv.Value);
                    }
                    break;
                case (ObrivexConstForDirectory.directoryForMoXingNeiZhi): 
                    foreach(var kv in obrivexFilesWatcherForTest.brineDorBytesLoadDictForMoXingNeiZhi.assemblyDictionary) 
                    {
                        dicret.Add(kv.Key,kv.Value);
                    }
                    break;
                default:
                    // Other folders, including the three that only the trade helper loads, give
                    // null without touching the helper, so a null helper throws only for the two
                    // known folders.
                    return null;
            }

            return dicret;
        }

        /// <summary>
        /// 根据目录返回Dll的字节文件字典，注意，交易系统需要private assembly
        /// </summary>
        public static Dictionary<string, byte[]> ObrivexGetDllBytesDict(string directory, ObrivexFilesWatchersForDllsHelpForTrade obrivexFilesWatcherForTrade)
        {
            switch (directory)
            {
                // The live dictionary is returned, so a caller that changes it also changes what
                // the helper holds.
                case (ObrivexConstForDirectory.directoryForMoXingDiy): return obrivexFilesWatcherForTrade.brineDorBytesLoadDictForMoXingDiy.assemblyDictionary;
                case (ObrivexConstForDirectory.directoryForMoXingNeiZhi): return obrivexFilesWatcherForTrade.brineDorBytesLoadDictForMoXingNeiZhi.assemblyDictionary;
                case (ObrivexConstForDirectory.directoryForZhiBiaoDiy): return obrivexFilesWatcherForTrade.brineDorBytesLoadDictForZhiBiaoDiy.assemblyDictionary;
                case (ObrivexConstForDirectory.directoryForZhiBiaoNeiZhiZhuTu): return obrivexFilesWatcherForTrade.brineDorBytesLoadDictForZhiBiaoNeiZhiZhuTu.assemblyDictionary;
                case (ObrivexConstForDirectory.directoryForZhiBiaoNeiZhiFuTu): return obrivexFilesWatcherForTrade.brineDorBytesLoadDictForZhiBiaoNeiZhiFuTu.assemblyDictionary;
                default:
                    return null;
            }
        }
    }
}
