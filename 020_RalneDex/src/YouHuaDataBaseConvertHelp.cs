/*
 * Converts task data between three shapes: a working form holding a byte dictionary and two
 * history lists, a pipe form that packs them into one compressed byte blob, and a TCP form that
 * keeps only the plain fields and the blob's length. Toward the pipe, both history lists are
 * stored in the dictionary under the two fixed keys and the dictionary is compressed. Coming back,
 * the blob is decompressed and those keys are taken out again. The TCP pair copies the shared
 * fields both ways and never carries the blob itself.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

namespace RalneDex
{
    public  class YouHuaDataBaseConvertHelp
    {
        /// <summary>
        /// Packing and unpacking both look up the history lists under these keys, so sending and
        /// receiving sides must hold the same values; being static and not readonly, reassigning
        /// one changes both directions.
        /// </summary>
        public static string keyForHistoryListAll = "obrivexKeyHistoryListAll";
        public static string keyForHistoryListJingXi = "obrivexKeyHistoryListJingXi";
        public static YouHuaDataBaseNeedForTransPipe GetDataPipeFromDataBaseNeed(YouHuaDataBaseNeed youHuaDataBaseNeed) {
            YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe = new YouHuaDataBaseNeedForTransPipe();
            youHuaDataBaseNeedForTransPipe.youHuaBaseInfo = youHuaDataBaseNeed.youHuaBaseInfo;
            youHuaDataBaseNeedForTransPipe.canShuList = youHuaDataBaseNeed.canShuList;
            youHuaDataBaseNeedForTransPipe.indexOfTask = youHuaDataBaseNeed.indexOfTask;
            youHuaDataBaseNeedForTransPipe.tokenSource = youHuaDataBaseNeed.tokenSource;
            Dictionary<string, byte[]> bytesDictForMoXingDll = youHuaDataBaseNeed.bytesDictForMoXingDll;
            // A key already present is left alone, so its existing bytes are packed instead of the
            // current history list; the lookup throws if the dictionary is null.
            if (!bytesDictForMoXingDll.ContainsKey(keyForHistoryListAll)) {
                bytesDictForMoXingDll.Add(keyForHistoryListAll, YouHuaDataBaseNeed.GetBytesFrom_ListJingXiJiLu_With_BinaryFormatterThenCompress(youHuaDataBaseNeed.historyListAll));
            }
            if (!bytesDictForMoXingDll.ContainsKey(keyForHistoryListJingXi))
            {
                bytesDictForMoXingDll.Add(keyForHistoryListJingXi, YouHuaDataBaseNeed.GetBytesFrom_ListJingXiJiLu_With_BinaryFormatterThenCompress(youHuaDataBaseNeed.historyListForJingXi));
            }
            // The dictionary, history entries included, becomes one compressed byte sequence.
            youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll = YouHuaDataBaseNeed.GetBytesFrom_Dictionary_With_BinaryFormatterThenCompress(bytesDictForMoXingDll);
            // This is the byte length of the blob, not the number of dictionary entries; a
            // 5000-byte blob stores 5000.
            youHuaDataBaseNeedForTransPipe.countOfBytesDict = youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll.Count;
            return youHuaDataBaseNeedForTransPipe;
        }
        public static YouHuaDataBaseNeed GetDataBaseNeedFromPipe(YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe) {
            YouHuaDataBaseNeed youHuaDataBaseNeed = new YouHuaDataBaseNeed();
            // Plain fields are copied before the blob is decoded, so if decoding throws, the
            // result still has them while the history lists and byte dictionary keep their
            // defaults.
            try {
                youHuaDataBaseNeed.canShuList = youHuaDataBaseNeedForTransPipe.canShuList;
                youHuaDataBaseNeed.indexOfTask = youHuaDataBaseNeedForTransPipe.indexOfTask;
                youHuaDataBaseNeed.tokenSource = youHuaDataBaseNeedForTransPipe.tokenSource;
                youHuaDataBaseNeed.youHuaBaseInfo = youHuaDataBaseNeedForTransPipe.youHuaBaseInfo;
                Dictionary<string, byte[]> bytesDictForMoXingDll = YouHuaDataBaseNeed.GetDictionaryFrom_Bytes_With_BinaryFormatterThenDecompress(youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll);
                // Each history entry is decoded into its list and then removed, leaving the
                // dictionary with only the other entries; a missing key leaves that list at its
                // default.
                if (bytesDictForMoXingDll.ContainsKey(keyForHistoryListAll))
                {
                    byte[] bytesHistoryListAll = bytesDictForMoXingDll[keyForHistoryListAll];
                    youHuaDataBaseNeed.historyListAll = YouHuaDataBaseNeed.GetList_JingXiJiLu_FromBytes_With_BinaryFormatterThenDecompress(bytesHistoryListAll);
                    bytesDictForMoXingDll.Remove(keyForHistoryListAll);
                }
                if (bytesDictForMoXingDll.ContainsKey(keyForHistoryListJingXi))
                {
                    byte[] bytesHistoryListJingXi = bytesDictForMoXingDll[keyForHistoryListJingXi];
                    youHuaDataBaseNeed.historyListForJingXi = YouHuaDataBaseNeed.GetList_JingXiJiLu_FromBytes_With_BinaryFormatterThenDecompress(bytesHistoryListJingXi);
                    bytesDictForMoXingDll.Remove(keyForHistoryListJingXi);
                }
                youHuaDataBaseNeed.bytesDictForMoXingDll = bytesDictForMoXingDll;
            }
            catch (Exception e) {
                MyCsTraceHelper.Trace(MyCsExceptionHelper.GetExceptionMessage(e));
            }
            return youHuaDataBaseNeed;
        }
        public static YouHuaDataBaseNeedForTransPipe GetDataForPipeFromTcp(YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp) {
            YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe = new YouHuaDataBaseNeedForTransPipe();
            // The TCP form brings no blob, so the list starts empty while countOfBytesDict keeps
            // the sender's blob length.
            youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll = new List<byte>();
            youHuaDataBaseNeedForTransPipe.canShuList = youHuaDataBaseNeedForTransTcp.canShuList;
            youHuaDataBaseNeedForTransPipe.indexOfTask = youHuaDataBaseNeedForTransTcp.indexOfTask;
            youHuaDataBaseNeedForTransPipe.tokenSource = youHuaDataBaseNeedForTransTcp.tokenSource;
            youHuaDataBaseNeedForTransPipe.youHuaBaseInfo = youHuaDataBaseNeedForTransTcp.youHuaBaseInfo;
            youHuaDataBaseNeedForTransPipe.countOfBytesDict = youHuaDataBaseNeedForTransTcp.countOfBytesDict;
            return youHuaDataBaseNeedForTransPipe;
        }
        /// <summary>
        /// Reverse of the above: plain fields and the blob length are copied, and the compressed
        /// bytes are left out.
        /// </summary>
        public static YouHuaDataBaseNeedForTransTcp GetDataForTcpFromPipe(YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe) {
            YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp = new YouHuaDataBaseNeedForTransTcp();
            youHuaDataBaseNeedForTransTcp.canShuList = youHuaDataBaseNeedForTransPipe.canShuList;
            youHuaDataBaseNeedForTransTcp.countOfBytesDict = youHuaDataBaseNeedForTransPipe.countOfBytesDict;
            youHuaDataBaseNeedForTransTcp.indexOfTask = youHuaDataBaseNeedForTransPipe.indexOfTask;
            youHuaDataBaseNeedForTransTcp.tokenSource = youHuaDataBaseNeedForTransPipe.tokenSource;
            youHuaDataBaseNeedForTransTcp.youHuaBaseInfo = youHuaDataBaseNeedForTransPipe.youHuaBaseInfo;
            return youHuaDataBaseNeedForTransTcp;
        }
    }
}
