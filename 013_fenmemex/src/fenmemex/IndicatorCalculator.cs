/*
 * Computes indicator series from float lists, one output per input bar, so results line up with
 * the bars they came from. A window below 1 makes the windowed averages return an empty list
 * instead. The moving averages differ only in their warm-up bars: JqbMa repeats the first input,
 * JqbMaBiaoZhun writes 0, and JqbMaNew averages the bars seen so far. JqbAvl turns amount and
 * volume into an average price, with JqbAvlDanyuanJis doing the division for each bar. JqbBoll
 * combines JqbMaBiaoZhun with the windowed population deviation from JqbStd into upper, lower and
 * width series. Of the constants, only jqbYunXuWuCha is read by these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolbeTix;
using EldeLio;


namespace fenmemex
{
    public class IndicatorCalculator
    {
        public const int i1k = 1024;
        public const int i2k = 2048;
        public const int i4k = 4096;
        public const int i8K = 8192;
        public const int i16K = 16384;
        public const int i32K = 32768;
        public const int i64K = 65536;
        public const int i10MBSize = 104857600;
        public const Int64 i100For64 = 10000000000;
        public const string tableNameForJqbReportToday = "JqbReportToday";
        public const string tableNameForJqbReportHistory = "JqbReportHistory";
        public const string tableNameForMinuteOneToday = "MinuteOneToday";
        public const string tableNameForMinuteOneHistory = "MinuteOneHistory";
        public const string tableNameForDayForThisMonth = "DayForThisMonth";
        public const string tableNameForDayBeforeThisMonth = "DayBeforeThisMonth";
        public const string tableNameForDay = "Day";
        public const string tableNameForJqbReportNoBytesToday = "JqbReportNoBytesToday";
        public const string tableNameForJqbReportNoBytesHistory = "JqbReportNoBytesHistory";
        public const string tableNameForMinuteOneNoBytesToday = "MinuteOneNoBytesToday";
        public const string tableNameForMinuteOneNoBytesHistory = "MinuteOneNoBytesHistory";
        public const string tableNameForDayNoBytes = "DayNoBytes";

        public const int nSecondsPerZhouQi = 60;
        public const int nSecondsPerHour = 3600; //每小时的秒数
        public const int nSecondsPerOneDay = 24 * nSecondsPerHour;//一天
        public const int nSecondsPerWeek = 7 * nSecondsPerOneDay; //一周的秒数


        public const float jqbYunXuWuCha = 0.0001f;


        public const int countOfOneDayMinutesOne = 240;

        /// <summary>
        /// Simple moving average over `second` bars, kept as a running sum that drops the value
        /// leaving the window. Until the window fills, each output is the first input, not a
        /// partial average. Example with [2, 4, 6] and second 2: i=0 gives 2, i=1 gives (2+4)/2 =
        /// 3, and i=2 removes the 2 from the sum and gives (4+6)/2 = 5.
        /// </summary>
        public static List<float> JqbMa(List<float> jqbFloatIn, int second)
        {
            List<float> jqbFloatOut = new List<float>();

            if (second < 1)
            {
                return jqbFloatOut;
            }
            float sTemp = 0;
            for (int i = 0; i < jqbFloatIn.Count; i++)
            {
                sTemp += jqbFloatIn[i];
                if (i < second - 1)
                {

                    jqbFloatOut.Add(jqbFloatIn[0]);
                }
                else
                {
                    if (i == second - 1)
                    {
                        jqbFloatOut.Add(sTemp / second);
                    }
                    else
                    {
                        sTemp -= jqbFloatIn[i - second];
                        jqbFloatOut.Add(sTemp / second);
                    }
                }
            }

            return jqbFloatOut;
        }
        /// <summary>
        /// Cumulative average from the first bar: [2, 4, 6] gives [2, 3, 4].
        /// </summary>
        public static List<float> JqbAvlNew(List<float> jqbFloatIn)
        {
            List<float> jqbFloatOut = new List<float>();

            float sAdd = 0;
            for (int i = 0; i < jqbFloatIn.Count; i++)
            {
                sAdd += jqbFloatIn[i];
                jqbFloatOut.Add(sAdd / (i + 1));

            }

            return jqbFloatOut;
        }
        /// <summary>
        /// Moving average whose warm-up bars average only the values seen so far, so no output is a
        /// placeholder. With nSecond 3 and [2, 4, 6] it gives [2, 3, 4], where JqbMa would give [2,
        /// 2, 4].
        /// </summary>
        public static List<float> JqbMaNew(List<float> jqbFloatIn, int nSecond)
        {
            List<float> jqbFloatOut = new List<float>();

            float sAdd = 0;
            for (int i = 0; i < jqbFloatIn.Count; i++)
            {
                sAdd += jqbFloatIn[i];

                if (i > nSecond - 1)
                    sAdd -= jqbFloatIn[i - nSecond];

                if (i > nSecond - 1)
                {
                    jqbFloatOut.Add(sAdd / nSecond);
                }
                else
                {

                    jqbFloatOut.Add(sAdd / (i + 1));
                }

            }

            return jqbFloatOut;
        }


        /// <summary>
        /// Average price per bar. When there is no amount it uses the close. When there is an
        /// amount but no volume it repeats the previous value, or uses the close on the first bar.
        /// </summary>
        public static List<float> JqbAvl(List<float> jqbAmountIn, List<float> jqbVolIn, List<float> closeListIn, int label)
        {
            List<float> jqbFloatOut = new List<float>();


            for (int i = 0; i < jqbAmountIn.Count; i++)
            {
                // The loop runs over jqbAmountIn.Count, so jqbVolIn and closeListIn must hold at
                // least as many items.
                if (jqbAmountIn[i] > jqbYunXuWuCha)
                {
                    if (jqbVolIn[i] > jqbYunXuWuCha)
                    {
                        jqbFloatOut.Add(JqbAvlDanyuanJis(jqbAmountIn[i], jqbVolIn[i], label));
                    }
                    else
                    {
                        // Reads the value just added for bar i-1, so a run of zero-volume bars
                        // carries one average forward.
                        jqbFloatOut.Add(i > 0 ? jqbFloatOut[i - 1] : closeListIn[i]);
                    }
                }
                else
                {
                    jqbFloatOut.Add(closeListIn[i]);
                }


            }

            return jqbFloatOut;
        }
        /// <summary>
        /// When ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool returns true, the amount
        /// comes back unchanged. Otherwise labels below 990000 divide by volume times 100 and the
        /// rest divide by volume alone. Example: amount 5000, volume 10 and label 600000 give 5000
        /// / 1000 = 5.
        /// </summary>
        public static float JqbAvlDanyuanJis(float jqbAmountIn, float jqbVolIn, int label)
        {
            if (!ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(label))
            {
                if (label < 990000) return jqbAmountIn / (jqbVolIn * 100);
                else return jqbAmountIn / jqbVolIn;
            }
            else
                return jqbAmountIn;
        }
        //标准差
        public static List<float> JqbStd(List<float> jqbFloatIn, int nSecond)
        {

            // Population deviation over a sliding window of nSecond bars; it divides by the window
            // size, not size minus one, and writes 0 until the window fills. jqbTemp is the
            // window, and its oldest value is removed after each result. Example with [1, 3] and
            // nSecond 2: mean 2, squared deviations 1 and 1, variance 1, so the output is [0, 1].
            List<float> jqbFloatOut = new List<float>();
            List<float> jqbTemp = new List<float>();

            for (int i = 0; i < jqbFloatIn.Count; i++)
            {
                jqbTemp.Add(jqbFloatIn[i]);
                //数据未准备好
                if (i < nSecond - 1)
                {
                    jqbFloatOut.Add(0);
                }
                else
                {
                    //求平均
                    float avg = jqbTemp.Sum() / jqbTemp.Count;
                    //完成每项与平均的差值
                    float total = 0.0f;
                    foreach (float value in jqbTemp)
                    {
                        total += (float)((value - avg) * (value - avg)); ;
                    }
                    total /= jqbTemp.Count;
                    jqbFloatOut.Add((float)Math.Sqrt(total));
                    jqbTemp.RemoveAt(0);

                }


            }

            return jqbFloatOut;
        }
        /// <summary>
        /// Same running-sum average as JqbMa, but warm-up bars are 0. JqbStd also writes 0 there,
        /// so the bands JqbBoll builds start at 0 too.
        /// </summary>
        public static List<float> JqbMaBiaoZhun(List<float> jqbFloatIn, int second)
        {
            List<float> jqbFloatOut = new List<float>();

            if (second < 1)
            {
                return jqbFloatOut;
            }
            float sTemp = 0;
            for (int i = 0; i < jqbFloatIn.Count; i++)
            {
                sTemp += jqbFloatIn[i];
                if (i < second - 1)
                {
                    //宽度数据不足设为0
                    jqbFloatOut.Add(0);
                }
                else
                {
                    if (i == second - 1)
                    {
                        jqbFloatOut.Add(sTemp / second);
                    }
                    else
                    {
                        sTemp -= jqbFloatIn[i - second];
                        jqbFloatOut.Add(sTemp / second);
                    }
                }
            }

            return jqbFloatOut;
        }



        /// <summary>
        /// midList is replaced by a new list, while upList, downList and upSubDownJqbNew are
        /// appended to. Those three must therefore be non-null and start empty to line up with the
        /// bars.
        /// </summary>
        public static void JqbBoll(List<float> jqbCloseIn, int nSecond, int p, ref List<float> midList, ref List<float> upList, ref List<float> downList, ref List<float> upSubDownJqbNew)
        {


            midList = JqbMaBiaoZhun(jqbCloseIn, nSecond);
            List<float> stdList = JqbStd(jqbCloseIn, nSecond);

            for (int i = 0; i < midList.Count; i++)
            {
                upList.Add(midList[i] + p * stdList[i]);
                downList.Add(midList[i] - p * stdList[i]);
                // Width as a percentage of the close, equal to (up - down) / close * 100. Example:
                // mid 10, std 0.5, p 2 and close 10 give up 11, down 9 and width 20. A close of 0
                // gives an infinite or NaN width.
                upSubDownJqbNew.Add(200 * p * stdList[i] / jqbCloseIn[i]);
            }


        }



    }
}
