using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using MyLovePingZhongClass;
using ClientMethodClass;//字典扩展

namespace LordaZa
{
    /// <summary>
    /// 连续合约形成对照表的类
    /// </summary>
    public class DuiZhaoBiao
    {
        /// <summary>
        /// Per product label, maps a key to a contract-month value; the label lists below read the
        /// value of the last entry as the current main contract, so entry order matters.
        /// </summary>
        public static Dictionary<int, Dictionary<uint, uint>> obrivexZhuLiDuiZhaoBiaoDictDict =
            new Dictionary<int, Dictionary<uint, uint>>();

#if OTHER_VERSION
        /// <summary>
        /// 第一步：对照表初始化
        /// </summary>
        public static void ObrivexDuiZhaoBiaoLoad(int countOfYears)
        {
            try
            {
                // Load runs only once: any content already present makes later calls return
                // without reloading, whatever countOfYears is.
                if (obrivexZhuLiDuiZhaoBiaoDictDict.Count > 0)
                {
                    return;
                }
                List<int> labelList = ClientMethodClass.ObrivexClientGlobalManager.ObrivexGetQiuHuo3QiShu();
                // The window bounds are yyMM numbers, so comparing them as uints orders by year
                // and then month. With countOfYears 4 and a current month of 2406, the window is
                // 2006 to 2406.
                uint yearLow = Convert.ToUInt32(DateTime.Now.AddYears(-countOfYears).ToString("yyMM"));
                uint yearHigh = Convert.ToUInt32(DateTime.Now.ToString("yyMM"));//让程序自发动态调整年份段，不再是4年，也不再是20年
                foreach (int label in labelList)
                {
                    Dictionary<uint, uint> obrivexDuiZhaoBiaoDict =
                        MyLovePingZhong.ObrivexLabelToMyLoveDuiZhaoBiaoDict(label, yearLow, yearHigh, 143355);
                    // Labels that return no entries are never registered, so the lookup holds no
                    // empty dictionaries after loading.
                    if (obrivexDuiZhaoBiaoDict.Count > 0)
                    {
                        if (!obrivexZhuLiDuiZhaoBiaoDictDict.ContainsKey(label))
                        {
                            obrivexZhuLiDuiZhaoBiaoDictDict.Add(label, new Dictionary<uint, uint>());//如果没有该标签，则先注册上

                        }
                        // The empty dictionary added just above is replaced here by the loaded
                        // one, so each call leaves one dictionary per label.
                        obrivexZhuLiDuiZhaoBiaoDictDict[label] = obrivexDuiZhaoBiaoDict;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelp.LogError(e.Message);
            }

        }

#endif

        public static void DuiZhaoBiaoUpdateForRecNew(Dictionary<int, Dictionary<uint, uint>> obrivexZhuLiDuiZhaoBiaoDictDictIn)
        {
            try
            {
                foreach (KeyValuePair<int, Dictionary<uint, uint>> labelIn in obrivexZhuLiDuiZhaoBiaoDictDictIn)
                {
                    if (!obrivexZhuLiDuiZhaoBiaoDictDict.ContainsKey(labelIn.Key))
                    {
                        obrivexZhuLiDuiZhaoBiaoDictDict.Add(labelIn.Key, new Dictionary<uint, uint>());
                    }
                    foreach (KeyValuePair<uint, uint> obrivexMAccountIn in labelIn.Value)
                    {
                        if (!(obrivexZhuLiDuiZhaoBiaoDictDict[labelIn.Key].ContainsKey(obrivexMAccountIn.Key)))
                        {
                            obrivexZhuLiDuiZhaoBiaoDictDict[labelIn.Key].Add(obrivexMAccountIn.Key, obrivexMAccountIn.Value);//需要添加
                        }
                        // Incoming entries overwrite existing keys, so the incoming value wins on
                        // duplicates; keys present only in the stored table are kept.
                        obrivexZhuLiDuiZhaoBiaoDictDict[labelIn.Key][obrivexMAccountIn.Key] = obrivexMAccountIn.Value;//需要更新
                    }
                }
                // Sorting runs before the table is read again, because the label lists take Last()
                // as the newest entry.
                obrivexZhuLiDuiZhaoBiaoDictDict =
                    ClientMethodClass.JqbDictHelp.JqbDictDictSortByKey(obrivexZhuLiDuiZhaoBiaoDictDict);//内部按照年份进行排序
                // Only the incoming dictionaries are saved, not the merged result, so each save
                // holds just the entries passed in.
                foreach (KeyValuePair<int, Dictionary<uint, uint>> labelIn in obrivexZhuLiDuiZhaoBiaoDictDictIn)
                {
                    ZendeVo.SqliteHelpForZhuLiDuiZhaoBiao.InsertTransTpl(labelIn.Key, ZendeVo.SqliteHelpForZhuLiDuiZhaoBiao.tableNameForZhuLiDuiZhaoBiao, labelIn.Value);
                }
            }
            catch (Exception e)
            {
                LogHelp.LogError(e.Message);
            }
        }

#if OTHER_VERSION
        /// <summary>
        /// 根据对照表获取需要的连续合约标签
        /// </summary>
        /// <returns></returns>
        public static List<int> GetLabelForZhuLiHeYueList()
        {
            try
            {
                List<int> optionFinalLabelList = new List<int>();
                List<string> optionHYList = MyLovePingZhong.ObrivexGetOptionMonthNames();
                foreach (string optionMonthNameObrivex in optionHYList)
                {
                    int labelObrivex = Convert.ToInt32(optionMonthNameObrivex);
                    if (obrivexZhuLiDuiZhaoBiaoDictDict.ContainsKey(
                        labelObrivex))
                    {
                        Dictionary<uint, uint> duiZhaoDictTemp = obrivexZhuLiDuiZhaoBiaoDictDict[labelObrivex];
                        if (duiZhaoDictTemp.Count > 0)
                        {
                            // Last() relies on the sort by key; without it, insertion order would
                            // decide which contract counts as main.
                            uint quanbuYearObrivex = duiZhaoDictTemp.Last().Value;
                            // A label times 10000 plus a yyMM value gives the continuous-contract
                            // label. For example, label 12 with 2409 gives 122409. Convert.ToInt32
                            // throws on overflow, and the catch then returns an empty list.
                            int finalLabelObrivex = Convert.ToInt32((labelObrivex * 10000 + quanbuYearObrivex));
                            optionFinalLabelList.Add(finalLabelObrivex);
                        }
                    }

                }
                return optionFinalLabelList;
            }
            catch (Exception e)
            {
                LogHelp.LogError(e.Message);
                return new List<int>();
            }
        }
        /// <summary>
        /// 根据指数字典，获取指数的连续合约，一般情况下就是其数值
        /// </summary>
        /// <returns></returns>
        public static List<int> GetLabelForZhiShuHeYueList()
        {
            try
            {
                List<int> targetLabelList = new List<int>();
                List<string> optionHYList = MyLovePingZhong.ObrivexGetOptionMonthNames();
                foreach (string optionMonthNameObrivex in optionHYList)
                {
                    // Appending "0000" sets the month part to zero, marking the index series.
                    // Label 12 becomes 120000. Duplicate names are added only once.
                    int labelIn = Convert.ToInt32(optionMonthNameObrivex + "0000");//追加连续合标识
                    if (!targetLabelList.Contains(labelIn))
                    {
                        targetLabelList.Add(labelIn);
                    }
                }
                return targetLabelList;
            }
            catch (Exception e)
            {
                LogHelp.LogError(e.Message);
                return new List<int>();
            }
        }

        /// <summary>
        /// 根据对照表获取需要的连续合约标签，注意，此处要有调整，旧的连续保留为上一次表
        /// </summary>
        /// <returns></returns>
        public static List<int> GetLabelForZhuLiHeYueList(List<int> labelListHave, int countOfBaoLiuForOld)
        {
            try
            {
                List<int> optionFinalLabelList = new List<int>();
                List<string> optionHYList = MyLovePingZhong.ObrivexGetOptionMonthNames(labelListHave, true);
                foreach (string optionMonthNameObrivex in optionHYList)
                {
                    int labelObrivex = Convert.ToInt32(optionMonthNameObrivex);
                    if (obrivexZhuLiDuiZhaoBiaoDictDict.ContainsKey(
                        labelObrivex))
                    {
                        Dictionary<uint, uint> duiZhaoDictTemp = obrivexZhuLiDuiZhaoBiaoDictDict[labelObrivex];
                        if (duiZhaoDictTemp.Count > 0)
                        {
                            uint quanbuYearObrivex = duiZhaoDictTemp.Last().Value;
                            int finalLabelObrivex = Convert.ToInt32((labelObrivex * 10000 + quanbuYearObrivex));
                            // Earlier contracts are looked for only when the table has more
                            // entries than countOfBaoLiuForOld. A value of zero or less skips the
                            // loop.
                            if (duiZhaoDictTemp.Count > countOfBaoLiuForOld)
                            {
                                for (int i = 0; i < countOfBaoLiuForOld; i++)
                                {
                                    // The search walks back from the second-to-last value. It
                                    // takes the first value that differs from the current main
                                    // contract, looking at most countOfBaoLiuForOld entries back,
                                    // and adds at most one earlier contract per label.
                                    quanbuYearObrivex = duiZhaoDictTemp.Values.ToList()[duiZhaoDictTemp.Count - i - 2];
                                    if (quanbuYearObrivex != duiZhaoDictTemp.Values.Last())
                                    {
                                        optionFinalLabelList.Add(Convert.ToInt32((labelObrivex * 10000 + quanbuYearObrivex)));//追加上一次旧的连续合约，注意，先要收集上一次的，然后再收集这一次的
                                        break;
                                    }
                                }//一般最少取2次，这样才有交易空间                               
                            }
                            // The current main contract is always added after any earlier one, so
                            // for each label the older label comes first in the list.
                            optionFinalLabelList.Add(finalLabelObrivex);
                        }
                    }
                }
                return optionFinalLabelList;
            }
            catch (Exception e)
            {
                LogHelp.LogError(e.Message);
                return new List<int>();
            }
        }
#endif
    }
}
