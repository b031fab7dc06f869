/*
 * Keeps dictionaries of indicator-model info in step with the model library files found in a
 * folder. ObrivexZhiBiaoMoXingGetDirectory loads each library file in its own AppDomain, asks it
 * for its models and returns them keyed by name. It also adds each name to the shared
 * moXingNameListHaveGet list, and skips any name already in that list. The test-side method syncs
 * a flat name-to-entry dictionary, which it may first fill from an XML file. The trade-side method
 * syncs a three-level dictionary (name, then label, then canvas index) whose base entry sits at
 * [name][SerStatusKey][0]. The remaining helpers add, read and overwrite slots of that three-level
 * dictionary through ObrivexClone, and build a copy that keeps only the base slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZendeVo;
using LorvaRia;
using ObrivexQiHuoClass;
using ClientMethodClass;
using SolbeTix;

namespace ZendeVo
{
    /// <summary>
    /// Holds static helpers only; every member that does work is static, so no instance state is
    /// shared between calls.
    /// </summary>
    public class ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp
    {
        public ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp()
        {
        }

        //只存储一个组合的指标，不存储位置为零的组合指标，比如我存储了位置了1，2等的组合指标，位置不为0组合指标进行了存储，为了节约数据的存储，所以位置为零时我进行了不存贮。
        public static string SerStatusKey = "zhibiaoMoXingInfoKeyFu";
        /// <summary>
        /// Brings the flat dictionary in line with a fresh scan of directory. A stored entry is
        /// refreshed in place only when its library path, namespace, parameter count, parameter
        /// names and parameter types all match the scan. Otherwise it is replaced by a new
        /// ObrivexZhiBiaoMoXingInfoForYouHuaClass built from the scanned info. Names the scan did
        /// not return are removed. An exception is logged and ends the update where it happened, so
        /// the dictionary can be left partly updated.
        /// </summary>
        public static void ObrivexZhiBiaoMoXingInfoDictInitInitAndUpdateForTest(string directory, string indTeZhengString, ref Dictionary<string, ObrivexZhiBiaoMoXingInfoForYouHuaClass> obrivexZhiBiaoMoXingInfoDictForMoXing, string fileNameFullPath, ObrivexFilesWatchersForDllsHelpForTestClient obrivexFilesWatcherForTest, ref List<string> moXingNameListHaveGet)
        {
            try
            {
                // The file is read only while the dictionary is null or empty. Once it holds
                // entries, later calls sync from memory and ignore the file. A missing file skips
                // the read.
                if (System.IO.File.Exists(fileNameFullPath) && (obrivexZhiBiaoMoXingInfoDictForMoXing == null || obrivexZhiBiaoMoXingInfoDictForMoXing.Count < 1))//只刚打开时读取一次，已经读取了之后就通过已经存储的信息进行校验
                {
                    // The deserialized object replaces the caller's dictionary through ref. If the
                    // XML does not hold this dictionary type, the cast throws and the catch below
                    // logs it.
                    obrivexZhiBiaoMoXingInfoDictForMoXing = (Dictionary<string, ObrivexZhiBiaoMoXingInfoForYouHuaClass>)obrivexZhiBiaoMoXingInfoDictForMoXing.DeserializationOfXMLfilePath(fileNameFullPath);
                    LorvaRiaClass.Sleep(200);//因为从文件中读取数据太多，主线程的数据无法进行更新，所以加个延时让主进程先干活，然后读取做数据的更新工作，也算是用延时来保证线程安全吧。
                }
                // Covers both a missing file and a deserialization result of null, so the add loop
                // below always has a dictionary to write into.
                if (obrivexZhiBiaoMoXingInfoDictForMoXing == null)
                {
                    obrivexZhiBiaoMoXingInfoDictForMoXing = new Dictionary<string, ObrivexZhiBiaoMoXingInfoForYouHuaClass>();
                }
                // Passes the test watcher and null for the trade watcher, so library bytes come
                // from the test side. If the scan returns null (the folder was just created or the
                // scan failed), the foreach below throws, the catch logs it, and no entries are
                // added or removed.
                var obrivexZhiBiaoMoXingInfoDictForMoXingNew = ObrivexZhiBiaoMoXingGetDirectory(directory, indTeZhengString, obrivexFilesWatcherForTest, null, ref moXingNameListHaveGet);
                //添加
                foreach (var indTeZhengNameAndDllName in obrivexZhiBiaoMoXingInfoDictForMoXingNew)
                {
                    if (obrivexZhiBiaoMoXingInfoDictForMoXing.ContainsKey(indTeZhengNameAndDllName.Key))
                    {
                        var obrivexZhiBiaoMoXingInfoNewClass = indTeZhengNameAndDllName.Value;
                        var obrivexZhiBiaoMoXingInfoOldClass = obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key];
                        //dll目录是否发生了变化
                        if (!string.Equals(obrivexZhiBiaoMoXingInfoOldClass.dllPath, obrivexZhiBiaoMoXingInfoNewClass.dllPath))
                        {
                            obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key] = new ObrivexZhiBiaoMoXingInfoForYouHuaClass(obrivexZhiBiaoMoXingInfoNewClass);
                            continue;
                        }
                        //dll命名空间是否发生了变化
                        if (!string.Equals(obrivexZhiBiaoMoXingInfoOldClass.nameSpace, obrivexZhiBiaoMoXingInfoNewClass.nameSpace))
                        {
                            obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key] = new ObrivexZhiBiaoMoXingInfoForYouHuaClass(obrivexZhiBiaoMoXingInfoNewClass);
                            continue;
                        }
                        //如果指标参数的数量发生了变化
                        if (obrivexZhiBiaoMoXingInfoOldClass.canShuDict.Count != obrivexZhiBiaoMoXingInfoNewClass.canShuDict.Count)
                        {
                            obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key] = new ObrivexZhiBiaoMoXingInfoForYouHuaClass(obrivexZhiBiaoMoXingInfoNewClass);
                            continue;
                        }
                        //老的参数是否有没有新的参数、另外如果老的参数类型或者老的参数范围发生的变化，那么因为新的参数正好替换了老的参数，所以数量相同，但是这种情况显然已经发生了变化，参数类型或者参数范围也要重新生成
                        var flagDifferentCanShuForModifyCanShu = false;
                        // The lookup uses canShu.name as the key, which relies on canShuDict being
                        // keyed by each parameter's name. Example: stored {a, b} and scanned {a,
                        // c}: c is not found in the old entry, so the entry is rebuilt.
                        var valueCanShu = obrivexZhiBiaoMoXingInfoNewClass.canShuDict.Values.ToList();
                        foreach (var canShu in valueCanShu)
                        {
                            if (!obrivexZhiBiaoMoXingInfoOldClass.canShuDict.ContainsKey(canShu.name))
                            {
                                flagDifferentCanShuForModifyCanShu = true;
                                break;
                            }
                        }
                        if (flagDifferentCanShuForModifyCanShu)
                        {
                            obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key] = new ObrivexZhiBiaoMoXingInfoForYouHuaClass(obrivexZhiBiaoMoXingInfoNewClass);
                            continue;
                        }
                        // Counts match and every scanned name exists in the old entry, so this
                        // pass mainly catches a type change. Example: parameter a is stored with
                        // one type and scanned with another; string.Equals fails and the entry is
                        // rebuilt.
                        var valueCanShuForYouHua = obrivexZhiBiaoMoXingInfoOldClass.canShuDict.Values.ToList();
                        foreach (var canShuForYouHua in valueCanShuForYouHua)
                        {
                            if (!obrivexZhiBiaoMoXingInfoNewClass.canShuDict.ContainsKey(canShuForYouHua.name))
                            {
                                flagDifferentCanShuForModifyCanShu = true;
                                break;
                            }
                            if (!string.Equals(obrivexZhiBiaoMoXingInfoNewClass.canShuDict[canShuForYouHua.name].type, canShuForYouHua.type))
                            {
                                flagDifferentCanShuForModifyCanShu = true;
                                break;
                            }
                        }
                        if (flagDifferentCanShuForModifyCanShu)
                        {
                            obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key] = new ObrivexZhiBiaoMoXingInfoForYouHuaClass(obrivexZhiBiaoMoXingInfoNewClass);
                            continue;
                        }

                        //满足上面所有的条件，那么就可以先更新老的，添加新的参数。
                        obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].version = indTeZhengNameAndDllName.Value.version;
                        obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].company = indTeZhengNameAndDllName.Value.company;
                        obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].product = indTeZhengNameAndDllName.Value.product;
                        obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].title = indTeZhengNameAndDllName.Value.title;
                        obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].copyright = indTeZhengNameAndDllName.Value.copyright;
                        obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].description = indTeZhengNameAndDllName.Value.description;
                        obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].lastWriteDataTime = indTeZhengNameAndDllName.Value.lastWriteDataTime;
                        // Divides the freshly scanned size each time rather than the stored one,
                        // so a scanned 2048 is stored as 2 and repeated updates do not compound
                        // the division.
                        obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].size = indTeZhengNameAndDllName.Value.size / 1024;
                        ////更新参数，如果老的canShuDict添加里面没有的key
                        var keyOfCanShuDictList = new List<string>();
                        // A scanned parameter that is missing from the stored entry is added with
                        // only its name, type and default value. A parameter that is already
                        // present gets its type and default overwritten while its other fields are
                        // kept. Every scanned name is recorded for the deletion pass below.
                        foreach (var canShu in indTeZhengNameAndDllName.Value.canShuDict.Values.ToList())
                        {
                            if (!obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].canShuDict.ContainsKey(canShu.name))
                            {
                                var canShuForYouHua = new CanShuForYouHua();
                                canShuForYouHua.name = canShu.name;
                                canShuForYouHua.type = canShu.type;
                                canShuForYouHua.valueDefaul = canShu.valueDefaul;
                                obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].canShuDict.Add(canShu.name, canShuForYouHua);
                            }
                            else
                            {
                                obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].canShuDict[canShu.name].type = canShu.type;
                                obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].canShuDict[canShu.name].valueDefaul = canShu.valueDefaul;
                            }
                            keyOfCanShuDictList.Add(canShu.name);
                        }
                        //更新参数，如果老的指标参数添加里面没有的key,这里需要遍历一遍新的参数查找，因为如果是用老的参数查找，那么你在循环的过程中如果删除了你循环的当前Key那么就会报错，所以一定要生成副本循环
                        var deleteCanShuDictKeyList = new List<string>();
                        // A snapshot is taken with ToList, and keys are deleted only after the
                        // walk, because removing from a Dictionary while enumerating it throws
                        // InvalidOperationException.
                        var canShuDictKVForDelete = obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].canShuDict.ToList();
                        foreach (var canShuKV in canShuDictKVForDelete)
                        {
                            if (!keyOfCanShuDictList.Contains(canShuKV.Key))
                            {
                                deleteCanShuDictKeyList.Add(canShuKV.Key);
                            }
                        }
                        //删除老的不存在的参数
                        foreach (var deleteKey in deleteCanShuDictKeyList)
                        {
                            obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key].canShuDict.Remove(deleteKey);
                        }
                    }
                    else
                    {
                        // A name seen for the first time is stored as a new
                        // ObrivexZhiBiaoMoXingInfoForYouHuaClass built from the scanned info.
                        obrivexZhiBiaoMoXingInfoDictForMoXing.Add(indTeZhengNameAndDllName.Key, new ObrivexZhiBiaoMoXingInfoForYouHuaClass(indTeZhengNameAndDllName.Value));
                    }
                }

                //移除
                var keyRemoveList = new List<string>();
                // Keys are collected first and removed afterwards, for the same enumeration
                // reason. Example: stored {A, B} and scanned {A}: B is listed and then removed.
                foreach (var indTeZhengNameAndDllName in obrivexZhiBiaoMoXingInfoDictForMoXing)
                {
                    if (!obrivexZhiBiaoMoXingInfoDictForMoXingNew.ContainsKey(indTeZhengNameAndDllName.Key))
                    {
                        keyRemoveList.Add(indTeZhengNameAndDllName.Key);
                    }
                }
                foreach (var removeKey in keyRemoveList)
                {
                    obrivexZhiBiaoMoXingInfoDictForMoXing.Remove(removeKey);
                }
            }
            catch (Exception ev)
            {
                // The error is logged and not rethrown, so the caller gets no signal that the
                // update stopped early.
                LorvaRiaClass.ErrorMessageAppendThread(ev.ToString());
            }
        }
        /// <summary>
        /// Trade-side sync of the three-level dictionary (name, label, canvas index). The base slot
        /// [name][SerStatusKey][0] is the reference compared against the scan. On any mismatch, the
        /// whole name is removed, with all its labels and canvas slots, and re-added with only a
        /// base slot cloned from the scan. On a match, every slot under every label gets its
        /// metadata and parameters refreshed in place.
        /// </summary>
        public static void ObrivexZhiBiaoMoXingInfoDictInitInitAndUpdateForTrade(string directory, string indTeZhengString, ref Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> obrivexZhiBiaoMoXingInfoDictForMoXing, ObrivexFilesWatchersForDllsHelpForTrade obrivexFilesWatcherForTrade, ref List<string> moXingNameListHaveGet)
        {
            try
            {
                // Passes null for the test watcher, so library bytes come from the trade watcher.
                var obrivexZhiBiaoMoXingInfoDictForMoXingNew = ObrivexZhiBiaoMoXingGetDirectory(directory, indTeZhengString, null, obrivexFilesWatcherForTrade, ref moXingNameListHaveGet);
                //添加
                foreach (var indTeZhengNameAndDllName in obrivexZhiBiaoMoXingInfoDictForMoXingNew)
                {
                    //添加指标的时候修改了，本来第一级索引是指标的名称，第二级是0，但是因为不只这一种情况，所以要第一级也要是0，第二级才是指标的名称，此处是添加指标的0，第一级索引如果为0，表示组合指标，第二级如果是正常的字符串而不是0的话第一级索引必须不为0，指标如果第二级索引为0，那么第一级索似乎必须为0.
                    if (obrivexZhiBiaoMoXingInfoDictForMoXing.ContainsKey(indTeZhengNameAndDllName.Key))
                    {
                        var obrivexZhiBiaoMoXingInfoNewClass = indTeZhengNameAndDllName.Value;
                        // Every stored name must have a base slot. If the SerStatusKey label or
                        // index 0 is missing, the indexer throws KeyNotFoundException, and the
                        // catch ends the update for all remaining names and skips the removal
                        // pass.
                        var obrivexZhiBiaoMoXingInfoOldClass = obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][SerStatusKey][0];
                        //dll目录是否发生了变化
                        if (!string.Equals(obrivexZhiBiaoMoXingInfoOldClass.dllPath, obrivexZhiBiaoMoXingInfoNewClass.dllPath))
                        {
                            // Remove must come first: ObrivexZhiBiaoMoXingInfoDictDictAdd does
                            // nothing for a key that is already present, so without it the old
                            // entry would stay in place.
                            obrivexZhiBiaoMoXingInfoDictForMoXing.Remove(indTeZhengNameAndDllName.Key);
                            ObrivexZhiBiaoMoXingInfoDictDictAdd(ref obrivexZhiBiaoMoXingInfoDictForMoXing, indTeZhengNameAndDllName.Key, obrivexZhiBiaoMoXingInfoDictForMoXingNew[indTeZhengNameAndDllName.Key]);
                            continue;
                        }
                        //dll命名空间是否发生了变化
                        if (!string.Equals(obrivexZhiBiaoMoXingInfoOldClass.nameSpace, obrivexZhiBiaoMoXingInfoNewClass.nameSpace))
                        {
                            obrivexZhiBiaoMoXingInfoDictForMoXing.Remove(indTeZhengNameAndDllName.Key);
                            ObrivexZhiBiaoMoXingInfoDictDictAdd(ref obrivexZhiBiaoMoXingInfoDictForMoXing, indTeZhengNameAndDllName.Key, obrivexZhiBiaoMoXingInfoDictForMoXingNew[indTeZhengNameAndDllName.Key]);
                            continue;
                        }
                        //如果指标参数的数量发生了变化
                        if (obrivexZhiBiaoMoXingInfoOldClass.canShuDict.Count != obrivexZhiBiaoMoXingInfoNewClass.canShuDict.Count)
                        {
                            obrivexZhiBiaoMoXingInfoDictForMoXing.Remove(indTeZhengNameAndDllName.Key);
                            ObrivexZhiBiaoMoXingInfoDictDictAdd(ref obrivexZhiBiaoMoXingInfoDictForMoXing, indTeZhengNameAndDllName.Key, obrivexZhiBiaoMoXingInfoDictForMoXingNew[indTeZhengNameAndDllName.Key]);
                            continue;
                        }
                        //老的参数是否有没有新的参数
                        var flagDifferentCanShuForModifyCanShu = false;
                        var valueCanShu = obrivexZhiBiaoMoXingInfoNewClass.canShuDict.Values.ToList();
                        foreach (var canShu in valueCanShu)
                        {
                            if (!obrivexZhiBiaoMoXingInfoOldClass.canShuDict.ContainsKey(canShu.name))
                            {
                                flagDifferentCanShuForModifyCanShu = true;
                                break;
                            }
                        }
                        if (flagDifferentCanShuForModifyCanShu)
                        {
                            obrivexZhiBiaoMoXingInfoDictForMoXing.Remove(indTeZhengNameAndDllName.Key);
                            ObrivexZhiBiaoMoXingInfoDictDictAdd(ref obrivexZhiBiaoMoXingInfoDictForMoXing, indTeZhengNameAndDllName.Key, obrivexZhiBiaoMoXingInfoDictForMoXingNew[indTeZhengNameAndDllName.Key]);
                            continue;
                        }
                        //老的参数是否有没有新的参数、另外如果老的参数类型或者老的参数范围发生的变化，那么因为新的参数正好替换了老的参数，所以数量相同，但是这种情况显然已经发生了变化，参数类型或者参数范围也要重新生成，交易的是不列出值的类型和范围的。
                        var valueCanShuForYouHua = obrivexZhiBiaoMoXingInfoOldClass.canShuDict.Values.ToList();
                        foreach (var canShuForYouHua in valueCanShuForYouHua)
                        {
                            if (!obrivexZhiBiaoMoXingInfoNewClass.canShuDict.ContainsKey(canShuForYouHua.name))
                            {
                                flagDifferentCanShuForModifyCanShu = true;
                                break;
                            }
                            if (!string.Equals(obrivexZhiBiaoMoXingInfoNewClass.canShuDict[canShuForYouHua.name].type, canShuForYouHua.type))
                            {
                                flagDifferentCanShuForModifyCanShu = true;
                                break;
                            }
                        }
                        if (flagDifferentCanShuForModifyCanShu)
                        {
                            obrivexZhiBiaoMoXingInfoDictForMoXing.Remove(indTeZhengNameAndDllName.Key);
                            ObrivexZhiBiaoMoXingInfoDictDictAdd(ref obrivexZhiBiaoMoXingInfoDictForMoXing, indTeZhengNameAndDllName.Key, obrivexZhiBiaoMoXingInfoDictForMoXingNew[indTeZhengNameAndDllName.Key]);
                            continue;
                        }
                        //以上检验都通过了之后就一起使用副本替换原始的信息。否则之前是一项一项的替换并且if条件都是或！！！，那么如果好的指标没变之前添加了新的非好的指标那么就handle过去了。
                        var zhiBiaoMoXingInfoDictForMoXingTempDict = obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key];
                        foreach (var dict in zhiBiaoMoXingInfoDictForMoXingTempDict)
                        {
                            // Labels with no canvas slots are skipped.
                            if (dict.Value.Count > 0)
                            {
                                foreach (var zhiBiaoInfo in dict.Value)
                                {
                                    obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].version = indTeZhengNameAndDllName.Value.version;
                                    obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].company = indTeZhengNameAndDllName.Value.company;
                                    obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].product = indTeZhengNameAndDllName.Value.product;
                                    obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].title = indTeZhengNameAndDllName.Value.title;
                                    obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].copyright = indTeZhengNameAndDllName.Value.copyright;
                                    obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].description = indTeZhengNameAndDllName.Value.description;
                                    obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].lastWriteDataTime = indTeZhengNameAndDllName.Value.lastWriteDataTime;
                                    // As on the test side, the scanned size is divided by 1024 on
                                    // each update: 2048 becomes 2.
                                    obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].size = indTeZhengNameAndDllName.Value.size / 1024;
                                    ////更新参数，如果老的canShuDict添加里面没有的key
                                    var keyOfCanShuDictList = new List<string>();
                                    foreach (var canShu in indTeZhengNameAndDllName.Value.canShuDict.Values.ToList())
                                    {
                                        if (!obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].canShuDict.ContainsKey(canShu.name))
                                        {
                                            // The parameters added here are CanShu objects, unlike
                                            // the CanShuForYouHua objects on the test side; only
                                            // name, type and default value are set.
                                            var canShuForYouHua = new CanShu();
                                            canShuForYouHua.name = canShu.name;
                                            canShuForYouHua.type = canShu.type;
                                            canShuForYouHua.valueDefaul = canShu.valueDefaul;
                                            obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][
zhiBiaoInfo.Key].canShuDict.Add(canShu.name, canShuForYouHua);
                                        }
                                        else
                                        {
                                            obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].canShuDict[canShu.name].type = canShu.type;
                                            obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].canShuDict[canShu.name].valueDefaul = canShu.valueDefaul;
                                        }
                                        keyOfCanShuDictList.Add(canShu.name);
                                    }
                                    //更新参数，如果老的指标参数添加里面没有的key,这里需要遍历一遍新的参数查找，因为如果是用老的参数查找，那么你在循环的过程中如果删除了你循环的当前Key那么就会报错，所以一定要生成副本循环
                                    var deleteCanShuDictKeyList = new List<string>();
                                    // Same snapshot-then-delete order as on the test side, since
                                    // canShuDict is changed after the walk.
                                    var canShuDictKVForDelete = obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].canShuDict.ToList();
                                    foreach (var canShuKV in canShuDictKVForDelete)
                                    {
                                        if (!keyOfCanShuDictList.Contains(canShuKV.Key))
                                        {
                                            deleteCanShuDictKeyList.Add(canShuKV.Key);
                                        }
                                    }
                                    //删除老的不存在的参数
                                    foreach (var deleteKey in deleteCanShuDictKeyList)
                                    {
                                        obrivexZhiBiaoMoXingInfoDictForMoXing[indTeZhengNameAndDllName.Key][dict.Key][zhiBiaoInfo.Key].canShuDict.Remove(deleteKey);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A new name gets only its base slot, holding an ObrivexClone of the
                        // scanned info. Label slots are created later through the label overload
                        // of ObrivexZhiBiaoMoXingInfoDictDictAdd.
                        ObrivexZhiBiaoMoXingInfoDictDictAdd(ref obrivexZhiBiaoMoXingInfoDictForMoXing, indTeZhengNameAndDllName.Key, indTeZhengNameAndDllName.Value);
                    }
                }

                //4.移除
                var keyRemoveList = new List<string>();
                // Collected before removal, because a Dictionary cannot be changed while it is
                // being enumerated.
                foreach (var indTeZhengNameAndDllName in obrivexZhiBiaoMoXingInfoDictForMoXing)
                {
                    if (!obrivexZhiBiaoMoXingInfoDictForMoXingNew.ContainsKey(indTeZhengNameAndDllName.Key))
                    {
                        keyRemoveList.Add(indTeZhengNameAndDllName.Key);
                    }
                }
                foreach (var removeKey in keyRemoveList)
                {
                    obrivexZhiBiaoMoXingInfoDictForMoXing.Remove(removeKey);
                }
            }
            catch (Exception ev)
            {
                LorvaRiaClass.ErrorMessageAppendThread(ev.ToString());
            }
        }
        /// <summary>
        /// Calls ObrivexClone once and assigns that single result to every canvas slot under every
        /// label of key, so afterwards all those slots refer to the same object. The key must
        /// exist, or the indexer throws KeyNotFoundException; there is no catch here. Labels with
        /// no slots are skipped.
        /// </summary>
        private static void ObrivexZhiBiaoMoXingInfoDictAddAllLabels(ref Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> obrivexZhiBiaoMoXingInfoDictForMoXing, string key, ObrivexZhiBiaoMoXingInfoClass obrivexZhiBiaoMoXingInfoNew)
        {
            var obrivexZhiBiaoMoXingInfoNewClone = obrivexZhiBiaoMoXingInfoNew.ObrivexClone();
            foreach (var labelForTuXingDict in obrivexZhiBiaoMoXingInfoDictForMoXing[key])
            {
                if (labelForTuXingDict.Value.Count > 0)
                {
                    // Copied with ToList so the slots can be overwritten while walking them;
                    // writing through the indexer of the dictionary being enumerated can
                    // invalidate its enumerator.
                    foreach (var zhiBiaoMoXingInfo in labelForTuXingDict.Value.ToList())
                    {
                        obrivexZhiBiaoMoXingInfoDictForMoXing[key][labelForTuXingDict.Key][zhiBiaoMoXingInfo.Key] = obrivexZhiBiaoMoXingInfoNewClone;
                    }
                }
            }
        }
        /// <summary>
        /// Returns scanned models keyed by name. It returns null when the folder had to be created
        /// or when any step throws. Each name is taken at most once: the first file that reports it
        /// wins, and a name already in moXingNameListHaveGet is skipped. Every name taken is
        /// appended to that list, so the list grows across calls that share it.
        /// </summary>
        public static Dictionary<string, ObrivexZhiBiaoMoXingInfoClass> ObrivexZhiBiaoMoXingGetDirectory(string directory, string indTeZhengString, ObrivexFilesWatchersForDllsHelpForTestClient obrivexFilesWatcherForTest, ObrivexFilesWatchersForDllsHelpForTrade obrivexFilesWatcherForTrade, ref List<string> moXingNameListHaveGet)
        {
            var zhiBiaoMoXingDictNoRef = new Dictionary<string, ObrivexZhiBiaoMoXingInfoClass>();
            try
            {
                // The existence check uses directory as given, while the search below combines it
                // with the process's current directory; Path.Combine returns directory unchanged
                // when it is an absolute path.
                if (!LorvaRiaClass.ObrivexDirectoryExists(directory))
                {
                    LorvaRiaClass.ObrivexDirectoryCreate(directory);
                    return null;
                }
                // The search path is the folder under the current directory. Only files ending
                // in indTeZhengType are returned.
                var directoryAll =
                LorvaRiaClass.ObrivexFileGetFilesFromAll(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), directory), "*" + LorvaRiaClass.indTeZhengType).ToList();
                // The filter below looks at the whole path, not just the file name. A folder whose
                // name contains ".bak" therefore excludes every file beneath it.
                var fileNameModFileName = new List<string>();
                foreach (var filePath in directoryAll)
                {
                    if (!filePath.Contains(".bak_") && !filePath.Contains(".top50bak") && !filePath.Contains(".bak"))
                    {
                        fileNameModFileName.Add(filePath);
                    }
                }
                foreach (var fileNameModFullName in fileNameModFileName)
                {
                    var fileName = fileNameModFullName;//指标的路径信息
                    var appDomain = AppDomain.CreateDomain("obrivexBehind");//当引入了一个dll之时这个dll已经被总此程序加载，下次再加载就会报错，所以要新建一个AppDomain。
                    var obrivexProxyClient = JqbproxyClientCreateHelp.CreateInstanceFromAndUnwrap(appDomain);
                    // The test watcher takes precedence when both are given. When neither is
                    // given, no bytes are loaded before the query. The byte dictionary is fetched
                    // again for every file.
                    if (obrivexFilesWatcherForTest != null)
                    {
                        obrivexProxyClient.LoadAssemblyFromBytesDict(ObrivexGetDllBytesDictFromFileWatcher.ObrivexGetDllBytesDict(directory, obrivexFilesWatcherForTest), fileName);//加载dll的路径。
                    }
                    else if (obrivexFilesWatcherForTrade != null)
                    {
                        obrivexProxyClient.LoadAssemblyFromBytesDict(ObrivexGetDllBytesDictFromFileWatcher.ObrivexGetDllBytesDict(directory, obrivexFilesWatcherForTrade), fileName);//加载dll的路径。
                    }
                    // Asks the proxy in the separate domain for the models that match
                    // indTeZhengString in this file.
                    var zhiBiaoMoXingDict = obrivexProxyClient.GetZhiBiaoMoXingInfoClass(indTeZhengString, fileName);//加载的指标信息。
                    foreach (var zhiBiaoMoXing in zhiBiaoMoXingDict)
                    {
                        // Example: the list starts empty, file 1 reports {A, B} and file 2 reports
                        // {B, C}. The result is {A, B, C}, with B taken from file 1, and the list
                        // becomes [A, B, C]. A later call with the same list skips all three
                        // names.
                        if (!zhiBiaoMoXingDictNoRef.ContainsKey(zhiBiaoMoXing.Key) && !moXingNameListHaveGet.Contains(zhiBiaoMoXing.Key))
                        {
                            zhiBiaoMoXingDictNoRef.Add(zhiBiaoMoXing.Key, zhiBiaoMoXing.Value);
                            moXingNameListHaveGet.Add(zhiBiaoMoXing.Key);
                        }
                    }
                    // Unloading the domain releases the library file so it can be replaced on disk
                    // before the next scan. If anything above throws, this line is skipped and the
                    // whole scan stops, because the catch sits outside the loop, and null is returned
                    // as on a first run, so callers do not take the partial scan for the whole folder.
                    AppDomain.Unload(appDomain);
                }
            }
            catch (Exception ev)
            {
                // Whatever was gathered so far is discarded, but names appended to
                // moXingNameListHaveGet before the failure stay in that list.
                LorvaRiaClass.ErrorMessageAppendThread(ev.ToString());
                return null;
            }
            return zhiBiaoMoXingDictNoRef;
        }
        /// <summary>
        /// Creates a name with only its base slot, holding an ObrivexClone of the argument. If the
        /// name is already present, nothing changes, even when the argument differs from what is
        /// stored.
        /// </summary>
        public static void ObrivexZhiBiaoMoXingInfoDictDictAdd(ref Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> zhiBiaoMoXingDict, string key, ObrivexZhiBiaoMoXingInfoClass obrivexZhiBiaoMoXingInfo)
        {
            if (!zhiBiaoMoXingDict.ContainsKey(key))
            {
                //在key上面加一个0，代表是指标，如果是组合是1，size也是组合。
                zhiBiaoMoXingDict.Add(key, new Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>());
                zhiBiaoMoXingDict[key].Add(SerStatusKey, new Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>());
                zhiBiaoMoXingDict[key][SerStatusKey].Add(0, obrivexZhiBiaoMoXingInfo.ObrivexClone());
            }
        }
        /// <summary>
        /// Adds a label slot seeded from the name's base slot. If the name exists but has no base
        /// slot, GetFromDictNotRef returns null and null is stored in the new slot. If the name is
        /// absent, nothing is added.
        /// </summary>
        public static void ObrivexZhiBiaoMoXingInfoDictDictAdd(ref Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> zhiBiaoMoXingDict, string key, string labelForTuXing, int indexOfCanvasList)
        {
            ObrivexZhiBiaoMoXingInfoDictDictAdd(ref zhiBiaoMoXingDict, key, ObrivexGetZhiBiaoMoXingInfoFromDictNotRef(zhiBiaoMoXingDict, key), labelForTuXing, indexOfCanvasList);//添加的时候都用原始的指标名称来添加。
        }
        /// <summary>
        /// Works only on an existing name in a non-null dictionary; otherwise it does nothing. The
        /// object is stored exactly as passed, with no clone taken here; the public overload passes
        /// in a fresh ObrivexClone result.
        /// </summary>
        private static void ObrivexZhiBiaoMoXingInfoDictDictAdd(ref Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> zhiBiaoMoXingDict, string key, ObrivexZhiBiaoMoXingInfoClass obrivexZhiBiaoMoXingInfo, string labelForTuXing, int indexOfCanvasList)
        {
            if (zhiBiaoMoXingDict != null && zhiBiaoMoXingDict.ContainsKey(key))
            {
                // The label's entry is made on its first slot; each canvas index of the label gets
                // its own slot, and an existing slot is left as it is.
                if (!zhiBiaoMoXingDict[key].ContainsKey(labelForTuXing))
                {
                    //在第三级索引上加一个0,表示是第几个画布上，为了有顺序，所以用list。
                    zhiBiaoMoXingDict[key].Add(labelForTuXing, new Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>());
                }
                if (!zhiBiaoMoXingDict[key][labelForTuXing].ContainsKey(indexOfCanvasList))
                {
                    zhiBiaoMoXingDict[key][labelForTuXing].Add(indexOfCanvasList, obrivexZhiBiaoMoXingInfo);
                }
            }
        }
        /// <summary>
        /// Returns ObrivexClone of the base slot rather than the stored reference itself. It
        /// returns null when the dictionary, the name, the SerStatusKey label or index 0 is
        /// missing.
        /// </summary>
        public static ObrivexZhiBiaoMoXingInfoClass ObrivexGetZhiBiaoMoXingInfoFromDictNotRef(Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> obrivexZhiBiaoMoXingInfoDict, string keyForDict)
        {
            if (obrivexZhiBiaoMoXingInfoDict != null && obrivexZhiBiaoMoXingInfoDict.ContainsKey(keyForDict) && obrivexZhiBiaoMoXingInfoDict[keyForDict].ContainsKey(SerStatusKey) && obrivexZhiBiaoMoXingInfoDict[keyForDict][SerStatusKey].ContainsKey(0))
            {
                return obrivexZhiBiaoMoXingInfoDict[keyForDict][SerStatusKey][0].ObrivexClone();
            }
            return null;
        }
        /// <summary>
        /// Same as the base getter, but for any label and canvas index. The argument order is
        /// label, then index.
        /// </summary>
        public static ObrivexZhiBiaoMoXingInfoClass ObrivexGetZhiBiaoMoXingInfoFromDictNotRef(Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> obrivexZhiBiaoMoXingInfoDict, string keyForDict, string labelForTuXing, int indexOfCanvasList)
        {
            if (obrivexZhiBiaoMoXingInfoDict != null && obrivexZhiBiaoMoXingInfoDict.ContainsKey(keyForDict) && obrivexZhiBiaoMoXingInfoDict[keyForDict].ContainsKey(labelForTuXing) && obrivexZhiBiaoMoXingInfoDict[keyForDict][labelForTuXing].ContainsKey(indexOfCanvasList))
            {
                return obrivexZhiBiaoMoXingInfoDict[keyForDict][labelForTuXing][indexOfCanvasList].ObrivexClone();
            }
            return null;
        }
        /// <summary>
        /// Overwrites only a base slot that already exists, storing ObrivexClone of the argument.
        /// It never creates the name, label or slot, and does nothing when any of them is missing.
        /// </summary>
        public static void ObrivexZhiBiaoMoXingInfoDictDictSetValue(ref Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> obrivexZhiBiaoMoXingInfoDict, string keyForDict, ObrivexZhiBiaoMoXingInfoClass obrivexZhiBiaoMoXingInfo)
        {
            if (obrivexZhiBiaoMoXingInfoDict != null && obrivexZhiBiaoMoXingInfoDict.ContainsKey(keyForDict) && obrivexZhiBiaoMoXingInfoDict[keyForDict].ContainsKey(SerStatusKey) && obrivexZhiBiaoMoXingInfoDict[keyForDict][SerStatusKey].ContainsKey(0))//不存储序号为不为0的指标，因为交易机只能为0，只有客户端才能是序号不为零的情况，节省数据量，省的每一个里面都存储了，有时候这样存储也尴尬，因为你以为存储的是这个指标，其实不是，只是这个指标的一部分而已。。。
            {
                obrivexZhiBiaoMoXingInfoDict[keyForDict][SerStatusKey][0] = obrivexZhiBiaoMoXingInfo.ObrivexClone();
            }
        }
        /// <summary>
        /// The argument order here is index, then label, the reverse of the matching getter. It
        /// overwrites only an existing slot with ObrivexClone of the argument and never creates
        /// one.
        /// </summary>
        public static void ObrivexZhiBiaoMoXingInfoDictDictSetValue(ref Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> obrivexZhiBiaoMoXingInfoDict, string keyForDict, ObrivexZhiBiaoMoXingInfoClass obrivexZhiBiaoMoXingInfo, int indexOfCanvasList, string labelForTuXing)
        {
            if (obrivexZhiBiaoMoXingInfoDict != null && obrivexZhiBiaoMoXingInfoDict.ContainsKey(keyForDict) && obrivexZhiBiaoMoXingInfoDict[keyForDict].ContainsKey(labelForTuXing) && obrivexZhiBiaoMoXingInfoDict[keyForDict][labelForTuXing].ContainsKey(indexOfCanvasList))
            {
                obrivexZhiBiaoMoXingInfoDict[keyForDict][labelForTuXing][indexOfCanvasList] = obrivexZhiBiaoMoXingInfo.ObrivexClone();
            }
        }
        /// <summary>
        /// Builds a copy that keeps, for each name, only its SerStatusKey label. Names without that
        /// label are left out, and a null input gives an empty dictionary. The outer and middle
        /// dictionaries are new, but each index dictionary is the same object as in the source, so
        /// a change to it shows in both. Example: {A: {SerStatusKey: {0: x}, L: {0: y}}, B: {L: {0:
        /// w}}} becomes {A: {SerStatusKey: {0: x}}}.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> ObrivexZhiBiaoMoXingInfoDictDictKeyFuBeforeSerStatus(Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> obrivexZhiBiaoMoXingInfoDictDict)
        {
            var obrivexZhiBiaoMoXingInfoDictDictTemp = new Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>>();
            if (obrivexZhiBiaoMoXingInfoDictDict != null)
            {
                foreach (var obrivexZhiBiaoMoXingInfoDictDictTempKV in obrivexZhiBiaoMoXingInfoDictDict)
                {
                    foreach (var obrivexZhiBiaoMoXingInfoDictKV in obrivexZhiBiaoMoXingInfoDictDictTempKV.Value)
                    {
                        if (string.Equals(obrivexZhiBiaoMoXingInfoDictKV.Key, SerStatusKey))
                        {
                            // Add cannot meet a duplicate key: each name is visited once, and
                            // SerStatusKey appears at most once among a name's labels.
                            obrivexZhiBiaoMoXingInfoDictDictTemp.Add(obrivexZhiBiaoMoXingInfoDictDictTempKV.Key, new Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>());
                            obrivexZhiBiaoMoXingInfoDictDictTemp[obrivexZhiBiaoMoXingInfoDictDictTempKV.Key].Add(obrivexZhiBiaoMoXingInfoDictKV.Key, obrivexZhiBiaoMoXingInfoDictKV.Value);
                        }
                    }
                }
            }
            return obrivexZhiBiaoMoXingInfoDictDictTemp;
        }
    }
}
