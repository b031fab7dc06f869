/*
 * Narrows parameter ranges for an optimisation run by rounds and builds every combination of
 * parameter values for each round. CreateCanShuFirst turns the grid rows into per-parameter value
 * lists and a combination count, builds the combination table, and stores each plan under its key
 * in two shared dictionaries: ObrivexCanShuDictConHelpForYiChuanAll holds every plan of the round,
 * and ObrivexCanShuDictConHelpForYiChuanAllCopy holds those still waiting to be sent.
 * JqbGetCanShuListListForSuanFa drains that waiting queue. Once results arrive in
 * YouHuaReturnClassDictConHelp.youHuaReturnDictCon, CreateCanShuAfterFirst groups the scores by
 * parameter value, reads the shape of each curve, narrows each range and builds the next round.
 * The static fields carry state between rounds, so the first pass must run before any later one.
 */
using SolbeTix;
using RalneDex;
using LorvaRia;
using ObservableClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalneDex
{
    /// <summary>
    /// 参数遍历子集计算辅助一川
    /// </summary>
    public class CanShuZhuHeCreateHelpForYiChuan
    {
        /// <summary>
        /// Every member is static, so an instance carries no state of its own.
        /// </summary>
        public CanShuZhuHeCreateHelpForYiChuan()
        { }
        /// <summary>
        /// 参数遍历子集总数
        /// </summary>
        public static int sumForCanShuZhuHe = 0;
        /// <summary>
        /// 遍历过的中群组数目
        /// </summary>
        public static int indexOfZhongQunCreate = 0;
        /// <summary>
        /// Parameter name to candidate values for the current round. Rows that are unchecked or
        /// have a zero step still get a key, but their list stays empty.
        /// </summary>
        private static Dictionary<string, List<float>> canShuNameAndValuesListDict = new Dictionary<string, List<float>>();

        private static List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridListForLast = new List<ZhiBiaoMoXingShuXingDataGridClassForTest>();
        /// <summary>
        /// Target number of values per parameter. A wider range gets a larger step, and the shape
        /// tests below index positions 0 to 4, which fits this cap.
        /// </summary>
        private static int countOfFirstGrid = 5;
       
        /// <summary>
        /// 趋势类型
        /// </summary>
        class QuShiType
        {
            public const string danXiangDown = "单向下降";
            public const string danXiangUp = "单向上升";
            public const string tuXing = "凸形";
            public const string aoXing = "凹形";
            public const string left0OrRight0Min = "最左侧最小或者最右侧最小";
        }
        /// <summary>
        /// 范围之新字段
        /// </summary>
        public static Dictionary<string, List<double>> fanWeiNewDict = new Dictionary<string, List<double>>();
        /// <summary>
        /// 第一次遍历
        /// </summary>
        /// <param name="zhiBiaoMoXingShuXingDataGridList"></param>
        public static void CreateCanShuFirst(List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridList)
        {
            // Must run first: it fills canShuNameAndValuesListDict and sumForCanShuZhuHe, and the
            // next call reads both as its columns and rows.
            ObrivexGetCountForZhuHeAndValesList(zhiBiaoMoXingShuXingDataGridList, ref canShuNameAndValuesListDict);
            ObrivexCanShuZuHeCreate(canShuNameAndValuesListDict, CanShuZhuHeCreateHelp.canShuDefauleValueDict, sumForCanShuZhuHe);
        }

        /// <summary>
        /// Walks the grid rows in order and stops at the first row whose name contains "命令行". For
        /// each checked row with a non-zero step, it stores that parameter's value list and
        /// multiplies the running combination total. Unchecked rows and zero-step rows keep an
        /// empty list. A count of zero ends the walk early, and any exception is only logged, so
        /// the dictionary and total can be left partly built.
        /// </summary>
        private static void ObrivexGetCountForZhuHeAndValesList(List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridList, ref  Dictionary<string, List<float>> canShuNameAndValuesListDict)
        {
            try
            {

                // The caller passes the static field by ref, so this assignment replaces the
                // shared dictionary and drops the previous round's lists.
                canShuNameAndValuesListDict = new Dictionary<string, List<float>>();
                // With no stepped parameter the total stays 0, and ObrivexCanShuZuHeCreate then
                // builds nothing.
                sumForCanShuZhuHe = 0;//范围内样本总数

                for (int i = 0; i < zhiBiaoMoXingShuXingDataGridList.Count; i++)
                {
                    ZhiBiaoMoXingShuXingDataGridClassForTest zhiBiaoMoXingShuXingDataGrid = zhiBiaoMoXingShuXingDataGridList[i];
                    // Rows from this one onward are not turned into parameters.
                    if (zhiBiaoMoXingShuXingDataGrid.Name.Contains("命令行"))
                    {
                        break;
                    }
                    string name = zhiBiaoMoXingShuXingDataGrid.Name;
                    // A name that appears twice keeps one key; a later checked row with the same
                    // name overwrites its list.
                    if (!canShuNameAndValuesListDict.ContainsKey(name))
                    {
                        canShuNameAndValuesListDict.Add(name, new List<float>());
                    }

                    if (zhiBiaoMoXingShuXingDataGrid.CheckedBool)
                    {
                        float canMin = 0f;
                        float canMax = 0f;
                        float canBuChang = 0f;
                        int count = 0;
                        GetCountOfNew(zhiBiaoMoXingShuXingDataGrid, ref canBuChang, ref canMin, ref canMax, ref count);

                        // A step close to zero means the parameter is held fixed, so it gets no
                        // values and does not change the total.
                        if (Math.Abs(canBuChang) > 0.00000001)
                        {
                            ZhiBiaoMoXingShuXingDataGridClassForTest zhiBiaoMoXingShuXingDataGridRef = ZendeVo.CanShuHelp.CreateNewZhiBiaoMoXingShuXingDataGridNotRef(zhiBiaoMoXingShuXingDataGrid);
                            zhiBiaoMoXingShuXingDataGridRef.ValueBuChang = canBuChang.ToString();

                            if (count > 0)
                            {
                                // Values are generated from the possibly widened step, minimum,
                                // maximum and count that GetCountOfNew returned.
                                canShuNameAndValuesListDict[name] = (CanShuZhuHeCreateHelp.JqbCanShuValuesGet(canBuChang, canMin, canMax, count));
                                // Trims lists that still exceed the cap of 5.
                                if (count > countOfFirstGrid)
                                {
                                    switch (count)
                                    {
                                        // With 6 values a0..a5, removing index 1 leaves
                                        // a0,a2,a3,a4,a5.
                                        case 6:
                                            canShuNameAndValuesListDict[name].RemoveAt(1);
                                            break;
                                        // With 7 values a0..a6, removing index 1 gives a0,a2..a6,
                                        // and removing the new index 5 drops a6, leaving
                                        // a0,a2,a3,a4,a5.
                                        case 7:
                                            canShuNameAndValuesListDict[name].RemoveAt(1);
                                            canShuNameAndValuesListDict[name].RemoveAt(5);
                                            break;
                                        default:
                                            break;

                                    }
                                }

                                // The total multiplies by count, which is the length before the
                                // trims above. For example, counts of 3 and 4 give 12 rows.
                                if (sumForCanShuZhuHe > 0)
                                {
                                    sumForCanShuZhuHe *= count;
                                }
                                else
                                {
                                    sumForCanShuZhuHe = count;
                                }
                            }
                            else
                            {

                                // Leaves the remaining rows unread and keeps the total as it
                                // stands.
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // The exception is logged and not rethrown, so callers go on with whatever state
                // was built.
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
        
        /// <summary>
        /// Reads the step and, if it is non-zero, the bounds, then counts how many values fit. When
        /// the count is above countOfFirstGrid, the step is scaled by GetPowNewForM of count/5 and
        /// the count is taken again. For example, a count of 10 passes a ratio of 2.0. With a zero
        /// step, down, up and count keep the caller's zeros. A text that cannot be parsed throws
        /// into the caller's catch.
        /// </summary>
        private static void GetCountOfNew(ZhiBiaoMoXingShuXingDataGridClassForTest zhiBiaoMoXingShuXingDataGrid, ref float buChang, ref float down, ref float up, ref int count)
        {
            buChang = Convert.ToSingle(zhiBiaoMoXingShuXingDataGrid.ValueBuChang);
            if (Math.Abs(buChang) > 0.00000001)
            {
                down = Convert.ToSingle(zhiBiaoMoXingShuXingDataGrid.ValueDown);
                up = Convert.ToSingle(zhiBiaoMoXingShuXingDataGrid.ValueUp);
                count = CanShuZhuHeCreateHelp.JqbCanShuCountGet(buChang, down, up);
                if (count > countOfFirstGrid)
                {
                    buChang = buChang * (float)JqbcanShuHelp.GetPowNewForM(1d * count / countOfFirstGrid, 0);
                    count = CanShuZhuHeCreateHelp.JqbCanShuCountGet(buChang, down, up);
                }
            }
        }

        /// <summary>
        /// Builds a rows × cols table of parameter objects and turns each row into one plan keyed
        /// by its code. Every plan of the round goes into the All dictionary. Only plans whose code
        /// has no stored result yet go into the Copy dictionary, the queue read by
        /// JqbGetCanShuListListForSuanFa. A duplicate code overwrites the earlier plan in both
        /// dictionaries.
        /// </summary>
        private static void ObrivexCanShuZuHeCreate(Dictionary<string, List<float>> canShuNameAndValuesListDict, Dictionary<string, SolbeTix.CanShu> canShuDefauleValueDict, int rows)
        {
            // Columns include the empty-list parameters, so this is zero only when no grid row was
            // read.
            int cols = canShuNameAndValuesListDict.Count;
            if (cols < 1)
            {
                return;
            }
            if (rows < 1)
            {
                return;
            }

            // The default-value dictionary is passed with the value lists, so the helper has a
            // source for parameters whose list is empty.
            SolbeTix.CanShu[,] canShuTable = CanShuZhuHeCreateHelp.CanShuSZCreate(canShuNameAndValuesListDict, canShuDefauleValueDict, rows, cols);
            // Both dictionaries are replaced each round, so plans still queued from the previous
            // round are discarded.
            ObrivexCanShuDictConHelpForYiChuanAll.canShuDictCon = new SolbeTix.ObrivexCanShuMuDulDictCon();
            ObrivexCanShuDictConHelpForYiChuanAllCopy.canShuDictCon = new SolbeTix.ObrivexCanShuMuDulDictCon();
            //ObrivexCanShuDictConHelpAll.canShuDictCon第一个string值代表参数优化方案代码

            for (int i = 0; i < rows; i++)
            {
                List<SolbeTix.CanShu> canShuList = new List<SolbeTix.CanShu>();
                int j = 0;
                for (j = 0; j < cols; j++)
                {
                    // Cloning gives each plan its own parameter objects, separate from the table.
                    canShuList.Add(canShuTable[i, j].Clone());
                }
                // Values are set and converted before the key is computed, so the key reflects the
                // converted values.
                CanShuMulDaoChuHelpLin.ObrivexSetCanShuValueList2(canShuList);
                CanShuMulDaoChuHelpLin.ObrivexDoEvents(canShuList);//执行转换
                string obrivexCanCodeCur = YouHuaReturnClassDictConHelp.ObrivexGetKeyForYouHuaReturnDict(canShuList);
                // GetGridValues later matches these keys against stored results, so every plan of
                // the round is kept here whether or not it is sent.
                ObrivexCanShuDictConHelpForYiChuanAll.canShuDictCon[obrivexCanCodeCur] = canShuList;
                // A code that already has a result is not queued again, which keeps evaluated
                // combinations from being sent twice across rounds.
                if (YouHuaReturnClassDictConHelp.youHuaReturnDictCon.ContainsKey(obrivexCanCodeCur))
                {
                    List<SolbeTix.CanShu> canShuListCopy = new List<SolbeTix.CanShu>();
                    ObrivexCanShuDictConHelpForYiChuanAllCopy.canShuDictCon.TryGetValue(obrivexCanCodeCur, out canShuListCopy);
                }
                else
                {
                    // A plan with no result yet waits to be sent (JqbGetCanShuListListForSuanFa).
                    ObrivexCanShuDictConHelpForYiChuanAllCopy.canShuDictCon[obrivexCanCodeCur] = canShuList;
                }
            }
            // The counter moves only when a table was actually built.
            if (canShuTable.Length > 0)
            {
                indexOfZhongQunCreate++;
            }
        }


        /// <summary>
        /// Runs a later round. It returns null when too few plans of the current round have
        /// results. It returns "False" when the new ranges match the old ones or there are none,
        /// and "True" after building the next round's plans.
        /// </summary>
        public static string CreateCanShuAfterFirst(List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridList)
        {
            // Null means no more than 80% of the round's plans have results yet.
            Dictionary<string, Dictionary<double, List<double>>> canShuResultListDictDict = GetGridValues(zhiBiaoMoXingShuXingDataGridList);
            if (canShuResultListDictDict == null)
            {
                return null;
            }
            fanWeiNewDict = new Dictionary<string, List<double>>();
            // Each parameter's sorted value-to-scores map becomes a new [low, high] range.
            fanWeiNewDict = GetQuShiTypeBool(canShuResultListDictDict);
            // An unchanged set of ranges would rebuild the same plans, so the round ends without
            // regenerating.
            if (NewGridIsSameToLast(canShuResultListDictDict, fanWeiNewDict))
            {
                return false.ToString();
            }
            if (fanWeiNewDict.Count > 0)
            {
                // The original rows are copied with the narrowed bounds, and then the same two
                // steps as the first round run on the copy.
                List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridListNew = GetNewDataGridList(zhiBiaoMoXingShuXingDataGridList, fanWeiNewDict);
                ObrivexGetCountForZhuHeAndValesList(zhiBiaoMoXingShuXingDataGridListNew, ref canShuNameAndValuesListDict);
                ObrivexCanShuZuHeCreate(canShuNameAndValuesListDict, CanShuZhuHeCreateHelp.canShuDefauleValueDict, sumForCanShuZhuHe);
                return true.ToString();
            }
            return false.ToString();//如果fanWeiNewDict.Count<=0
        }

        /// <summary>
        /// 求出图标中可用于趋势判断的字段
        /// </summary>
        /// <param name="zhiBiaoMoXingShuXingDataGridList"></param>
        /// <returns></returns>
        private static Dictionary<string, Dictionary<double, List<double>>> GetGridValues(List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridList)
        {
            // Groups result scores by parameter value. First it keeps the names of checked rows
            // with a non-zero step; unlike the value-list pass, it does not stop at a "命令行" row.
            // Then it scores each plan that has a result with more than zero trades, and appends
            // each plan's score under the value its parameter took. If the All dictionary is
            // empty, 0/0 in float is NaN, the comparison fails, and null is returned.
            Dictionary<string, Dictionary<double, List<double>>> resultDict = new Dictionary<string, Dictionary<double, List<double>>>();
            //1，首先构建每个参数的取值字典
            foreach (ZhiBiaoMoXingShuXingDataGridClassForTest zhiBiaoMoXingShuXingDataGrid in zhiBiaoMoXingShuXingDataGridList)
            {
                if (zhiBiaoMoXingShuXingDataGrid.CheckedBool && !resultDict.ContainsKey(zhiBiaoMoXingShuXingDataGrid.Name))
                {
                    float buChang = Convert.ToSingle(zhiBiaoMoXingShuXingDataGrid.ValueBuChang);
                    if (Math.Abs(buChang) > 0.00000001)
                    {
                        resultDict.Add(zhiBiaoMoXingShuXingDataGrid.Name, new Dictionary<double, List<double>>());
                    }
                }
            }

            //2,根据优化结果，构建每个参数的单闭曲线值,这里是可以跨1参数优化方案
            int indexMagCount = 0;
            // Plans with zero trades are counted as having a result but get no score, so their
            // values add nothing below.
            Dictionary<string, YouHuaReturnZiDuanClass> summaryTradesDict = new Dictionary<string, YouHuaReturnZiDuanClass>();
            foreach (KeyValuePair<string, List<CanShu>> item in ObrivexCanShuDictConHelpForYiChuanAll.canShuDictCon)
            {
                if (YouHuaReturnClassDictConHelp.youHuaReturnDictCon.ContainsKey(item.Key))
                {
                    indexMagCount++;
                    if (YouHuaReturnClassDictConHelp.youHuaReturnDictCon[item.Key].youHuaReturnZiDuan.SummaryTrades交易总数 > 0)
                    {
                        summaryTradesDict.Add(item.Key, YouHuaReturnClassDictConHelp.youHuaReturnDictCon[item.Key].youHuaReturnZiDuan);
                    }
                }
            }
            // Maps plan key to one score per plan, computed by JqbGuiYiHelp.GetGuiYi from the
            // collected result fields.
            Dictionary<string, double> fanWeiTuXingDict = JqbGuiYiHelp.GetGuiYi(summaryTradesDict);

            foreach (KeyValuePair<string, List<SolbeTix.CanShu>> item in ObrivexCanShuDictConHelpForYiChuanAll.canShuDictCon)
            {
                string curIndex = item.Key;
                // Plans without a score are skipped, so a parameter value whose plans all lacked
                // trades does not appear.
                if (fanWeiTuXingDict.ContainsKey(curIndex))
                {
                    double canShuShu = fanWeiTuXingDict[curIndex];
                    foreach (SolbeTix.CanShu obrivexCanShu in item.Value)
                    {
                        if (resultDict.ContainsKey(obrivexCanShu.name))
                        {
                            // The value is converted to double and used as the grouping key, so
                            // plans that share a value pool their scores in one list.
                            double canTemp = Convert.ToDouble(obrivexCanShu.valueCurrent);
                            if (!resultDict[obrivexCanShu.name].ContainsKey(canTemp))
                            {
                                resultDict[obrivexCanShu.name].Add(canTemp, new List<double>());
                            }
                            // For example, if value 20 appears in three scored plans, its list
                            // holds those three scores, which GetQuShiTypeBool later averages.
                            resultDict[obrivexCanShu.name][canTemp].Add(canShuShu);
                        }
                    }
                }
            }

            //3,有结果的参数方案比例不超过0.8则终止

            if (1f * indexMagCount / ObrivexCanShuDictConHelpForYiChuanAll.canShuDictCon.Count > 0.8f)
            {
                Dictionary<string, Dictionary<double, List<double>>> resultDictFanWeiTuXing = new Dictionary<string, Dictionary<double, List<double>>>();
                foreach (KeyValuePair<string, Dictionary<double, List<double>>> item in resultDict)
                {
                    // Sorting keys ascending makes the first and last keys the range ends and lets
                    // the shape tests read positions in parameter order. For example, with 10 of
                    // 12 plans scored, 10/12 ≈ 0.83 passes; with 9 of 12, 0.75 returns null.
                    resultDictFanWeiTuXing.Add(item.Key, ClientMethodClass.JqbDictHelp.JqbDictSortByKey<double, List<double>>(item.Value));//从小到大
                }
                return resultDictFanWeiTuXing;
            }
            return null;//不给返回值，主界面可以退掉此结果
        }

        /// <summary>
        /// 获得趋势类型
        /// </summary>
        /// <param name="canShuResultListDictDict"></param>
        /// <returns></returns>
        private static Dictionary<string, List<double>> GetQuShiTypeBool(Dictionary<string, Dictionary<double, List<double>>> canShuResultListDictDict)
        {
            // Averages the scores at each value, then picks a new range per parameter. With more
            // than 3 values it tries a peak first, then a valley; otherwise it keeps the current
            // first-to-last range. Every parameter gets an entry. A parameter with no values would
            // make canShus[0] throw. For example, averages 1,3,5,4,2 at keys 10..50 form a peak at
            // index 2, giving range [20, 40].
            Dictionary<string, List<double>> tuXinDict = new Dictionary<string, List<double>>();
            foreach (KeyValuePair<string, Dictionary<double, List<double>>> item in canShuResultListDictDict)
            {
                //赋值结果值walu的数列，从小到大
                Dictionary<double, double> canJunData = new Dictionary<double, double>();
                foreach (KeyValuePair<double, List<double>> itemSub in item.Value)
                {
                    // Mean of all scores collected at this parameter value.
                    canJunData.Add(itemSub.Key, itemSub.Value.Sum() / itemSub.Value.Count);
                }
                if (item.Value.Count > 3)
                {
                    List<double> fanWeiNewList = new List<double>();
                    bool tuXingBool = false;
                    // The same list is passed to AoXingIsBool, which is safe because TuXingIsBool
                    // adds to it only when it returns true.
                    tuXingBool = TuXingIsBool(canJunData, ref fanWeiNewList);
                    if (tuXingBool && !tuXinDict.ContainsKey(item.Key))
                    {
                        tuXinDict.Add(item.Key, fanWeiNewList);
                    }
                    bool aoXingBool = false;
                    if (!tuXingBool)
                    {
                        aoXingBool = AoXingIsBool(canJunData, ref fanWeiNewList);
                    }

                    if (aoXingBool)
                    {
                        if (!tuXinDict.ContainsKey(item.Key))
                        {
                            tuXinDict.Add(item.Key, fanWeiNewList);
                        }
                    }
                    else
                    {
                        if (!tuXinDict.ContainsKey(item.Key))
                        {

                            // No peak or valley found, so the range stays the lowest to highest
                            // current value.
                            List<double> canShus = item.Value.Keys.ToList();
                            List<double> growthsNew = new List<double>();
                            growthsNew.Add(canShus[0]);
                            growthsNew.Add(canShus[canShus.Count - 1]);

                            tuXinDict.Add(item.Key, growthsNew);
                        }
                    }
                }
                else
                {
                    if (!tuXinDict.ContainsKey(item.Key))
                    {
                        // With 3 or fewer values no shape test runs, and the range stays as it
                        // was.
                        List<double> canShus = item.Value.Keys.ToList();
                        List<double> growthsNew = new List<double>();
                        growthsNew.Add(canShus[0]);
                        growthsNew.Add(canShus[canShus.Count - 1]);

                        tuXinDict.Add(item.Key, growthsNew);
                    }
                }
            }

            return tuXinDict;
        }

        /// <summary>
        ///单项上升
        /// </summary>
        /// <param name="gridValuesMa"></param>
        /// <returns></returns>
        private static bool DanXiangUpBool(List<double> gridValuesMa)
        {
            // True only when the series never falls and ends higher than it starts. For example,
            // [1,1,2] is true, while [2,2] and a single element are false. An empty list would
            // throw on Last, but the shape tests always pass at least two elements.
            bool result = false;
            if (gridValuesMa.Last() > gridValuesMa.First())
            {
                result = true;
                for (int i = 1; i < gridValuesMa.Count; i++)
                {
                    if (gridValuesMa[i] < gridValuesMa[i - 1])
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 单项下降
        /// </summary>
        /// <param name="gridValuesMa"></param>
        /// <returns></returns>
        private static bool DanXiangDownBool(List<double> gridValuesMa)
        {
            // Mirror of DanXiangUpBool: true only when the series never rises and ends lower than
            // it starts. For example, [3,3,1] is true and [2,2] is false.
            bool result = false;
            if (gridValuesMa.Last() < gridValuesMa.First())
            {
                result = true;
                for (int i = 1; i < gridValuesMa.Count; i++)
                {
                    if (gridValuesMa[i] > gridValuesMa[i - 1])
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 凸形
        /// </summary>
        /// <param name="gridValuesMa"></param>
        /// <param name="fanWeiNewList"></param>
        /// <returns></returns>
        private static bool TuXingIsBool(Dictionary<double, double> gridValuesMa, ref List<double> fanWeiNewList)
        {
            // Looks for a peak at the position the helper returns for the maximum average. The
            // peak must be interior, and the series must rise up to it and fall after it, with the
            // peak itself counted on both sides. On success the range becomes the keys on either
            // side of the peak.
            bool result = false;
            int jizhiPlace = CanShuZhuHeCreateHelp.GetIndexOfMinMoxingValueToGrowth(gridValuesMa.Values.ToList(), gridValuesMa.Values.ToList().Max());

            // A maximum at either end cannot be a peak, which also keeps the neighbour lookups at
            // jizhiPlace ± 1 in bounds.
            if (jizhiPlace > 0 && jizhiPlace < (gridValuesMa.Count - 1))
            {
                List<double> dataLeft = new List<double>();
                List<double> dataRight = new List<double>();
                for (int i = 0; i < gridValuesMa.Count; i++)
                {
                    if (i < jizhiPlace)
                    {
                        dataLeft.Add(gridValuesMa.Values.ToList()[i]);
                    }
                    else if (i > jizhiPlace)
                    {
                        dataRight.Add(gridValuesMa.Values.ToList()[i]);
                    }
                    else
                    {
                        dataLeft.Add(gridValuesMa.Values.ToList()[i]);
                        dataRight.Add(gridValuesMa.Values.ToList()[i]);
                    }
                }

                if (DanXiangUpBool(dataLeft) && DanXiangDownBool(dataRight))
                {
                    result = true;
                    if (gridValuesMa.Count > 3)
                    {
                        fanWeiNewList.Add(gridValuesMa.Keys.ToList()[jizhiPlace - 1]);
                        fanWeiNewList.Add(gridValuesMa.Keys.ToList()[jizhiPlace + 1]);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 凹形
        /// </summary>
        /// <param name="gridValuesMa"></param>
        /// <param name="fanWeiNewList"></param>
        /// <returns></returns>
        private static bool AoXingIsBool(Dictionary<double, double> gridValuesMa, ref List<double> fanWeiNewList)
        {
            bool result = false;
            // Looks for an interior valley: values fall to the minimum and rise after it. The new
            // range then depends on where the maximum sits. For example, averages 5,2,1,3,4 form a
            // valley at index 2 with the maximum at 0, giving keys[0]..keys[2]. With 4 values and
            // the maximum at 3, the range is keys[1]..keys[3].
            int jizhiPlace = CanShuZhuHeCreateHelp.GetIndexOfMinMoxingValueToGrowth(gridValuesMa.Values.ToList(), gridValuesMa.Values.ToList().Min());
            if (jizhiPlace > 0 && jizhiPlace < (gridValuesMa.Count - 1))
            {
                List<double> dataLeft = new List<double>();
                List<double> dataRight = new List<double>();
                for (int i = 0; i < gridValuesMa.Count; i++)
                {
                    if (i < jizhiPlace)
                    {
                        dataLeft.Add(gridValuesMa.Values.ToList()[i]);
                    }
                    else if (i > jizhiPlace)
                    {
                        dataRight.Add(gridValuesMa.Values.ToList()[i]);
                    }
                    else
                    {
                        dataLeft.Add(gridValuesMa.Values.ToList()[i]);
                        dataRight.Add(gridValuesMa.Values.ToList()[i]);
                    }
                }

                if (DanXiangDownBool(dataLeft) && DanXiangUpBool(dataRight))
                {
                    result = true;
                    if (gridValuesMa.Count > 3)
                    {
                        int valueCountMax = CanShuZhuHeCreateHelp.GetIndexOfMinMoxingValueToGrowth(gridValuesMa.Values.ToList(), gridValuesMa.Values.ToList().Max());
                        // When a valley is found, the maximum is at an end (0 or the last index),
                        // so with at most 5 values cases 0, 3 and 4 cover every result. Any other
                        // position leaves the list empty, and GetNewDataGridList then keeps that
                        // row's bounds.
                        switch (valueCountMax)
                        {
                            case 0:
                                fanWeiNewList.Add(gridValuesMa.Keys.ToList()[0]);
                                fanWeiNewList.Add(gridValuesMa.Keys.ToList()[2]);
                                break;
                            case 3:
                                fanWeiNewList.Add(gridValuesMa.Keys.ToList()[1]);
                                fanWeiNewList.Add(gridValuesMa.Keys.ToList()[3]);
                                break;
                            case 4:
                                fanWeiNewList.Add(gridValuesMa.Keys.ToList()[2]);
                                fanWeiNewList.Add(gridValuesMa.Keys.ToList()[4]);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 最左侧最小或者最右侧最小
        /// </summary>
        /// <param name="gridValuesMa"></param>
        /// <param name="fanWeiNewList"></param>
        private static bool Left0OrRight0Min(Dictionary<double, double> gridValuesMa, ref List<double> fanWeiNewList)
        {
            // Handles a minimum at an edge. At index 0, the range becomes the second key to the
            // last. At index 3 with exactly 4 values, it becomes keys 0..2. At index 4 with
            // exactly 5 values, it becomes keys 0..3. Any other case returns false with the list
            // untouched. Case 0 needs at least two keys.
            bool result = false;
            int jizhiPlace = CanShuZhuHeCreateHelp.GetIndexOfMinMoxingValueToGrowth(gridValuesMa.Values.ToList(), gridValuesMa.Values.ToList().Min());

            switch (jizhiPlace)
            {
                case 0:
                    result = true;
                    fanWeiNewList.Add(gridValuesMa.Keys.ToList()[1]);
                    fanWeiNewList.Add(gridValuesMa.Keys.ToList()[gridValuesMa.Keys.ToList().Count - 1]);
                    break;
                case 3:
                    if (gridValuesMa.Keys.ToList().Count == 4)
                    {
                        result = true;
                        fanWeiNewList.Add(gridValuesMa.Keys.ToList()[0]);
                        fanWeiNewList.Add(gridValuesMa.Keys.ToList()[2]);
                    }
                    break;
                case 4:
                    if (gridValuesMa.Keys.ToList().Count == 5)
                    {
                        result = true;
                        fanWeiNewList.Add(gridValuesMa.Keys.ToList()[0]);
                        fanWeiNewList.Add(gridValuesMa.Keys.ToList()[3]);
                    }
                    break;
                default:
                    break;
            }
            return result;
        }

        private static bool Left1OrRight1Min(Dictionary<double, double> gridValuesMa, ref List<double> fanWeiNewList)
        {
            // Handles a minimum one step in from an edge. At index 1 it always returns true. If
            // the first average is below the maximum, the range becomes keys[2] to the last;
            // otherwise it becomes keys 0..2. Indices 2 (exactly 4 values) and 3 (exactly 5
            // values) follow the same test on the first average, giving keys 2..3 or 3..4 against
            // keys 0..2.
            bool result = false;
            int jizhiPlace = CanShuZhuHeCreateHelp.GetIndexOfMinMoxingValueToGrowth(gridValuesMa.Values.ToList(), gridValuesMa.Values.ToList().Min());
            CanShuZhuHeCreateHelp.GetIndexOfMinMoxingValueToGrowth(gridValuesMa.Values.ToList(), gridValuesMa.Values.ToList().Max());
            switch (jizhiPlace)
            {
                case 1:
                    result = true;
                    if (gridValuesMa.Values.ToList()[0] < gridValuesMa.Values.Max())
                    {
                        fanWeiNewList.Add(gridValuesMa.Keys.ToList()[2]);
                        fanWeiNewList.Add(gridValuesMa.Keys.ToList()[gridValuesMa.Keys.ToList().Count - 1]);
                    }
                    else
                    {
                        fanWeiNewList.Add(gridValuesMa.Keys.ToList()[0]);
                        fanWeiNewList.Add(gridValuesMa.Keys.ToList()[2]);
                    }
                    break;
                case 2:
                    if (gridValuesMa.Keys.ToList().Count == 4)
                    {
                        result = true;
                        if (gridValuesMa.Values.ToList()[0] < gridValuesMa.Values.Max())
                        {
                            fanWeiNewList.Add(gridValuesMa.Keys.ToList()[2]);
                            fanWeiNewList.Add(gridValuesMa.Keys.ToList()[3]);
                        }
                        else
                        {
                            fanWeiNewList.Add(gridValuesMa.Keys.ToList()[0]);
                            fanWeiNewList.Add(gridValuesMa.Keys.ToList()[2]);
                        }
                    }
                    break;
                case 3:
                    if (gridValuesMa.Keys.ToList().Count == 5)
                    {
                        result = true;
                        if (gridValuesMa.Values.ToList()[0] < gridValuesMa.Values.Max())
                        {
                            fanWeiNewList.Add(gridValuesMa.Keys.ToList()[3]);
                            fanWeiNewList.Add(gridValuesMa.Keys.ToList()[4]);
                        }
                        else
                        {
                            fanWeiNewList.Add(gridValuesMa.Keys.ToList()[0]);
                            fanWeiNewList.Add(gridValuesMa.Keys.ToList()[2]);
                        }
                    }
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 判断新数列指和上数列值是否完全一样
        /// </summary>
        /// <param name="canShuResultListDictDict"></param>
        /// <param name="fanWeiNewDict"></param>
        /// <returns></returns>
        private static bool NewGridIsSameToLast(Dictionary<string, Dictionary<double, List<double>>> canShuResultListDictDict, Dictionary<string, List<double>> fanWeiNewDict)
        {
            // Joins each parameter's current lowest and highest key, and separately its proposed
            // bounds, into two strings and compares them. For example, keys 10..50 with a proposed
            // [10, 50] match, so no new round is built. A parameter missing from the new ranges
            // makes the result true at once.
            string lastValues = "";
            string newValues = "";

            foreach (KeyValuePair<string, Dictionary<double, List<double>>> item in canShuResultListDictDict)
            {
                if (fanWeiNewDict.ContainsKey(item.Key))
                {
                    lastValues += (item.Key + "【" + item.Value.Keys.ToList()[0] + "【" + item.Value.Keys.ToList().Last());
                    newValues += (item.Key + "【" + fanWeiNewDict[item.Key][0] + "【" + fanWeiNewDict[item.Key][1]);
                }
                else
                {
                    return true;
                }
            }

            if (lastValues.Equals(newValues))
            {
                return true;
            }
            return false;

        }


        /// <summary>
        /// 获取新的遍历表格
        /// </summary>
        /// <param name="zhiBiaoMoXingShuXingDataGridListYuanShi"></param>
        /// <param name="fanWeiNewDict"></param>
        /// <returns></returns>
        private static List<ZhiBiaoMoXingShuXingDataGridClassForTest> GetNewDataGridList(List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridListYuanShi, Dictionary<string, List<double>> fanWeiNewDict)
        {
            // Copies every row through CreateNewZhiBiaoMoXingShuXingDataGridNotRef, keeping the
            // original order, so a "命令行" row still stops the next value-list pass at the same
            // place. Only checked rows with a non-empty range get new bounds.
            List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridListNew = new List<ZhiBiaoMoXingShuXingDataGridClassForTest>();
            string newValues = "";

            foreach (ZhiBiaoMoXingShuXingDataGridClassForTest zhiBiaoMoXingShuXingDataGridYuanShi in zhiBiaoMoXingShuXingDataGridListYuanShi)
            {
                ZhiBiaoMoXingShuXingDataGridClassForTest zhiBiaoMoXingShuXingDataGridNew = ZendeVo.CanShuHelp.CreateNewZhiBiaoMoXingShuXingDataGridNotRef(zhiBiaoMoXingShuXingDataGridYuanShi);
                if (zhiBiaoMoXingShuXingDataGridYuanShi.CheckedBool && fanWeiNewDict.ContainsKey(zhiBiaoMoXingShuXingDataGridYuanShi.Name))
                {
                    if (fanWeiNewDict.ContainsKey(zhiBiaoMoXingShuXingDataGridYuanShi.Name)
                        && fanWeiNewDict[zhiBiaoMoXingShuXingDataGridYuanShi.Name].Count > 0)
                    {
                        // The step is left as it was, so the narrower range yields fewer values,
                        // or a step change in GetCountOfNew. Every non-empty range produced above
                        // holds exactly two entries, low then high.
                        zhiBiaoMoXingShuXingDataGridNew.ValueDown = fanWeiNewDict[zhiBiaoMoXingShuXingDataGridYuanShi.Name][0].ToString();
                        zhiBiaoMoXingShuXingDataGridNew.ValueUp = fanWeiNewDict[zhiBiaoMoXingShuXingDataGridYuanShi.Name][1].ToString();
                    }
                    newValues = newValues + "【" + zhiBiaoMoXingShuXingDataGridNew.Name + "】【" + zhiBiaoMoXingShuXingDataGridNew.ValueDown.ToString() + "】【" + zhiBiaoMoXingShuXingDataGridNew.ValueUp.ToString();
                }

                zhiBiaoMoXingShuXingDataGridListNew.Add(zhiBiaoMoXingShuXingDataGridNew);
            }

            return zhiBiaoMoXingShuXingDataGridListNew;

        }

        /// <summary>
        /// 取出要发送的参数方案(最多 countOfSend 套)
        /// </summary>
        public static List<List<SolbeTix.CanShu>> JqbGetCanShuListListForSuanFa(int countOfSend)
        {
            // Takes up to countOfSend waiting plans and removes them from the queue. The keys are
            // copied into a list first, so the removals do not disturb the loop. A key that is
            // already gone is skipped, a countOfSend of zero or less returns an empty list, and
            // repeated calls empty the queue.
            List<List<SolbeTix.CanShu>> canShuListList = new List<List<SolbeTix.CanShu>>();
            foreach (string key in ObrivexCanShuDictConHelpForYiChuanAllCopy.canShuDictCon.Keys.Take(countOfSend).ToList())
            {
                List<SolbeTix.CanShu> canShuList;
                if (ObrivexCanShuDictConHelpForYiChuanAllCopy.canShuDictCon.TryRemove(key, out canShuList))
                {
                    canShuListList.Add(canShuList);
                }
            }
            return canShuListList;
        }
    }
}
