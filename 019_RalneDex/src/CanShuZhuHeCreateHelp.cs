/*
 * Builds every combination of parameter values from a list of grid rows and stores each
 * combination as one parameter set through ObrivexCanShuDictConHelp. CanShuZhuHeCreate runs the
 * steps in a fixed order. It clears the shared store and collects a default CanShu per name. It
 * then expands each checked row's step, lower and upper bound into a value list while multiplying
 * the counts into sumForCanShuZhuHe. Last, it fills a rows-by-parameters array and adds each row.
 * The static fields carry results from one step to the next and are rebuilt on each call.
 */
using SolbeTix;
using ObservableClass;
using System;
using System.Collections.Generic;

namespace RalneDex
{
    public class CanShuZhuHeCreateHelp
    {
        /// <summary>
        /// 参数组合个数
        /// </summary>
        public static int sumForCanShuZhuHe = 0;

        /// <summary>
        /// 参数名称和值列表字典,用于记录所有计算出来的参数值列表
        /// </summary>
        static Dictionary<string, List<float>> canShuNameAndValuesListDict = new Dictionary<string, List<float>>();

        /// <summary>
        /// 参数默认值字典
        /// </summary>
        public static Dictionary<string, SolbeTix.CanShu> canShuDefauleValueDict = new Dictionary<string, SolbeTix.CanShu>();

        /// <summary>
        /// 参数组合创建
        /// </summary>
        /// <param name="zhiBiaoMoXingShuXingDataGridList"></param>
        public static void CanShuZhuHeCreate(List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridList)
        {
            //清除参数键值字典内容
            ObrivexCanShuDictConHelp.canShuDictCon.Clear();

            //重新创建参数默认值字典
            canShuDefauleValueDict = new Dictionary<string, CanShu>();

            //获得参数名称和值字典
            CanShuDefaultDictGet(zhiBiaoMoXingShuXingDataGridList, ref canShuDefauleValueDict);

            //获得参数名称和值列表字典
            JqbGetCountForZhuHeAndValesList(zhiBiaoMoXingShuXingDataGridList, ref canShuNameAndValuesListDict);

            //参数组合创建
            JqbCanShuZuHeCreate(canShuNameAndValuesListDict, canShuDefauleValueDict, sumForCanShuZhuHe);
        }

        /// <summary>
        /// 参数个数获取
        /// </summary>
        /// <param name="buChang"></param>
        /// <param name="down"></param>
        /// <param name="up"></param>
        /// <returns></returns>
        public static int JqbCanShuCountGet(float buChang, float down, float up)
        {
            // A near-zero step would divide by zero below, so it yields 0.
            if (Math.Abs(buChang) < 0.00000001)
            {
                return 0;
            }
            // The step has to move from down toward up; equal bounds or a step pointing away give
            // 0.
            if ((buChang > 0 && up > down) || (buChang < 0 && up < down))
            {
                // The cast truncates, so an up that falls between steps is dropped: step 0.5, down
                // 1, up 3.2 gives 1 + 4.4, truncated to 5.
                return (int)(1 + Math.Abs((up - down) / buChang));//个数等于1加上开始到结束相差几个步长
            }
            return 0;
        }

        /// <summary>
        /// 参数值列表获取
        /// </summary>
        /// <param name="buChang"></param>
        /// <param name="down"></param>
        /// <param name="up"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static List<float> JqbCanShuValuesGet(float buChang, float down, float up, int count)
        {
            List<float> values = new List<float>();

            // Repeats the direction test, so mismatched input returns an empty list. Each value is
            // down plus i steps: step 0.5, down 1, count 5 gives 1, 1.5, 2, 2.5, 3.
            if ((buChang > 0 && up > down) || (buChang < 0 && up < down))
            {
                for (int i = 0; i < count; i++)
                {
                    values.Add(down + i * buChang);
                }
            }
            return values;
        }

        /// <summary>
        /// 参数名称和值字典获取
        /// </summary>
        /// <param name="zhiBiaoMoXingShuXingDataGridList"></param>
        /// <param name="canShuDefauleValueDict"></param>
        private static void CanShuDefaultDictGet(List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridList, ref Dictionary<string, SolbeTix.CanShu> canShuDefauleValueDict)
        {
            for (int i = 0; i < zhiBiaoMoXingShuXingDataGridList.Count; i++)
            {
                var dg = zhiBiaoMoXingShuXingDataGridList[i];
                // A blank name ends the scan, so rows after the first blank one are ignored; the
                // value-list step uses the same rule, which keeps both dictionaries' keys
                // matching.
                if (string.IsNullOrWhiteSpace(dg.Name))
                    break;
                // The first row with a given name sets its default; later rows with that name are
                // skipped.
                if (canShuDefauleValueDict.ContainsKey(dg.Name))
                    continue;
                SolbeTix.CanShu canShu = new SolbeTix.CanShu { name = dg.Name, type = dg.CanShuLeiXing, valueDefaul = dg.ValueDefaul, valueCurrent = dg.ValueCurrent };
                canShuDefauleValueDict.Add(dg.Name, canShu);
            }
        }

        /// <summary>
        /// 参数个数获取,并获得参数名和参数值列表字典
        /// </summary>
        /// <param name="zhiBiaoMoXingShuXingDataGridList"></param>
        /// <param name="canShuNameAndValuesListDict"></param>
        private static void JqbGetCountForZhuHeAndValesList(List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridList, ref Dictionary<string, List<float>> canShuNameAndValuesListDict)
        {
            try
            {
                sumForCanShuZhuHe = 0;
                // Because the parameter is passed by ref, this replaces the static field at once,
                // so an exception part way through leaves the partly built dictionary in place.
                canShuNameAndValuesListDict = new Dictionary<string, List<float>>();
                for (int i = 0; i < zhiBiaoMoXingShuXingDataGridList.Count; i++)
                {
                    var dg = zhiBiaoMoXingShuXingDataGridList[i];
                    if (string.IsNullOrWhiteSpace(dg.Name))
                        break;

                    string name = dg.Name;

                    if (!canShuNameAndValuesListDict.ContainsKey(name))
                        canShuNameAndValuesListDict.Add(name, new List<float>());

                    if (dg.CheckedBool)
                    {
                        var dt = zhiBiaoMoXingShuXingDataGridList[i];
                        var buChang = Convert.ToSingle(dt.ValueBuChang);
                        // A zero step leaves the list empty and the product unchanged, so the
                        // parameter keeps its default in every set.
                        if (Math.Abs(buChang) < 0.00000001)
                        {
                            continue;
                        }
                        var down = Convert.ToSingle(dt.ValueDown);
                        var up = Convert.ToSingle(dt.ValueUp);

                        int count = CanShuZhuHeCreateHelp.JqbCanShuCountGet(buChang, down, up);
                        // The first checked row starts the product and later ones multiply it;
                        // counts 3 and 2 give 6 sets.
                        if (sumForCanShuZhuHe > 0)
                        {
                            sumForCanShuZhuHe *= count;
                        }
                        else
                        {
                            sumForCanShuZhuHe = count;
                        }

                        if (count > 0)
                        {
                            List<float> values = CanShuZhuHeCreateHelp.JqbCanShuValuesGet(buChang, down, up, count);
                            canShuNameAndValuesListDict[name] = values;
                        }
                        else
                        {
                            // A checked row with no values has already set the product to 0,
                            // either by multiplying by 0 or directly, and the scan stops, so no
                            // sets are created at all.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) { ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString()); }
        }

        /// <summary>
        /// 参数组合创建
        /// </summary>
        /// <param name="canShuNameAndValuesListDict"></param>
        /// <param name="canShuDefauleValueDict"></param>
        /// <param name="rows"></param>
        private static void JqbCanShuZuHeCreate(Dictionary<string, List<float>> canShuNameAndValuesListDict, Dictionary<string, CanShu> canShuDefauleValueDict, int rows)
        {
            int cols = canShuNameAndValuesListDict.Count;//所有参数个数
            if (cols < 1)
            {
                return;
            }
            // rows is 0 when nothing is varied or a checked range is empty, and then nothing is
            // added.
            if (rows < 1)
            {
                return;
            }
            CanShu[,] arr = CanShuSZCreate(canShuNameAndValuesListDict, canShuDefauleValueDict, rows, cols);//二维行列数组创建

            //把每套参数添加到参数键值字典类的字典内，并为每套参数创建ID值
            for (int i = 0; i < rows; i++)//遍历每一行
            {
                List<CanShu> cs1 = new List<CanShu>();
                for (int k = 0; k < cols; k++)//第i行k列
                {
                    // Cloning again gives each added set its own CanShu objects, separate from the
                    // array.
                    cs1.Add(arr[i, k].Clone());

                }
                ObrivexCanShuDictConHelp.ObrivexCanShuDictConAdd(cs1);
            }
        }

        /// <summary>
        /// 参数数组创建，通过不停赋值方式创建
        /// </summary>
        /// <param name="canShuNameAndValuesListDict"></param>
        /// <param name="canShuDefauleValueDict"></param>
        /// <param name="rows"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public static CanShu[,] CanShuSZCreate(Dictionary<string, List<float>> canShuNameAndValuesListDict, Dictionary<string, CanShu> canShuDefauleValueDict, int rows, int columns)
        {
            CanShu[,] arr = new CanShu[rows, columns];
            int indexRow = 0;
            int index = 0;

            // Each dictionary entry becomes one column, in enumeration order, and that order is
            // also the order of names in each added set.
            foreach (var item in canShuNameAndValuesListDict)
            {
                for (int i = 0; i < rows; i++)//遍历每一行
                {
                    // Every cell of the column first gets its own copy of the default, so setting
                    // valueCurrent below changes one cell only.
                    if (canShuDefauleValueDict.ContainsKey(item.Key))
                    {
                        arr[i, indexRow] = canShuDefauleValueDict[item.Key].Clone();
                    }
                }
                if (item.Value.Count > 0)
                {
                    int count = item.Value.Count;//每个参数规定个数
                    // index is the block length, the number of consecutive rows sharing one value.
                    // The first varied parameter gets rows / count, and each later one divides the
                    // previous block by its own count, so the last varied parameter changes on
                    // every row. For counts 3 and 2 with 6 rows, the first gets blocks of 2 (a0 a0
                    // a1 a1 a2 a2) and the second blocks of 1 (b0 b1 b0 b1 b0 b1), giving all 6
                    // pairs.
                    if (index < 1)
                    {
                        index = rows / count;//算出重复次数
                    }
                    else
                    {
                        index /= count;
                        if (index < 1)
                            index = 1;

                    }
                    int jj = -1;

                    for (int k = 0; k < rows; k++)//第i行
                    {
                        // jj moves to the next value at the start of each block and wraps to 0
                        // after the last, so parameters with shorter blocks cycle through their
                        // list.
                        if (k % index == 0)
                        {
                            jj++;
                            if (jj == item.Value.Count)
                                jj = 0;
                        }
                        float v = item.Value[jj];
                        // The float is stored as text with ToString, which uses the current
                        // culture's number format.
                        arr[k, indexRow].valueCurrent = v.ToString();//每行参数值赋值
                    }
                }
                indexRow++;

            }
            return arr;
        }

        /// <summary>
        /// 数值在数列中的位置(第一次出现), 没有则 -1
        /// </summary>
        public static int GetIndexOfMinMoxingValueToGrowth(List<double> values, double value)
        {
            // List.IndexOf compares doubles for exact equality, so a value that differs only by
            // rounding is not found.
            return values.IndexOf(value);
        }
    }
}
