/*
 * Indicator helpers for bar lists. JqbVol turns cumulative volume into volume per bar, and JqbEma
 * and JqbMacd build exponential averages and the MACD set. JqbKdj computes K, D and J over a
 * rolling high/low window, and JqbHighest and JqbLowest give running extremes from the first bar.
 * The ref-list methods append to their outputs and read several back by bar index, so those lists
 * must start empty to line up with the inputs. The constants repeat IndicatorCalculator's values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EldeLio;


namespace fenmemex
{
    public class JqbZhiBiaoForFuTu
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
        /// Volume per bar from a cumulative series, found by differencing neighbours; if either the
        /// current or the previous total is at or below jqbYunXuWuCha, the bar gets 0. A drop
        /// between two nonzero totals gives a negative value. Example: [100, 150, 150, 0, 30] with
        /// timeOfFirstData 0 gives [100, 50, 0, 0, 0].
        /// </summary>
        public static List<float> JqbVol(List<float> jqbVolSumIn, UInt32 timeOfFirstData)
        {
            List<float> jqbFloatOut = new List<float>();

            // A timeOfFirstData of 0 keeps the first total as the first bar's volume. Otherwise
            // the first total is kept only when the first bar's minute start is 9:25, and is 0 for
            // any other start.
            if (timeOfFirstData == 0)
            {
                for (int i = 0; i < jqbVolSumIn.Count; i++)
                {
                    if (i == 0)
                        jqbFloatOut.Add(jqbVolSumIn[i]);
                    else
                    {
                        if (jqbVolSumIn[i] < JqbZhiBiaoForFuTu.jqbYunXuWuCha || jqbVolSumIn[i - 1] < JqbZhiBiaoForFuTu.jqbYunXuWuCha)
                            jqbFloatOut.Add(0);
                        else
                            jqbFloatOut.Add(jqbVolSumIn[i] - jqbVolSumIn[i - 1]);
                    }
                }
            }
            else
            {
                DateTime dateStart = ObrivexConvert.GetDateTimeMinuteOneStartTime(timeOfFirstData);
                for (int i = 0; i < jqbVolSumIn.Count; i++)
                {
                    if (i == 0)
                    {
                        if (dateStart.Hour == 9 && dateStart.Minute == 25)
                        {
                            jqbFloatOut.Add(jqbVolSumIn[i]);
                        }
                        else
                        {
                            jqbFloatOut.Add(0);
                        }
                    }
                    else
                    {
                        if (jqbVolSumIn[i] < JqbZhiBiaoForFuTu.jqbYunXuWuCha || jqbVolSumIn[i - 1] < JqbZhiBiaoForFuTu.jqbYunXuWuCha)
                            jqbFloatOut.Add(0);
                        else
                            jqbFloatOut.Add(jqbVolSumIn[i] - jqbVolSumIn[i - 1]);
                    }
                }
            }

            return jqbFloatOut;
        }

        /// <summary>
        /// The weights give a = w1/(w1 + w2) for the previous K or D and b = 1 - a for the new
        /// input; with weights 2 and 1, a = 2/3 and b = 1/3. seconds sets the high/low window and
        /// must be at least 1, or the first bar reaches RemoveAt on an empty list and throws.
        /// </summary>
        public static void JqbKdj(ref List<float> jqbKList, ref List<float> jqbDList, ref List<float> jqbJList,
            List<float> jqbCloseIn, List<float> jqbHighIn, List<float> jqbLowIn,
            float jqbQuanZhongFirst, float jqbQuanZhongSecond, int seconds, bool jMax100Bool)
        {
            float a = jqbQuanZhongFirst / (jqbQuanZhongFirst + jqbQuanZhongSecond);
            float b = 1 - a;

            float quanzhongAll = jqbQuanZhongFirst + jqbQuanZhongSecond;

            List<float> jqbHighest = JqbHighest(jqbHighIn);
            List<float> jqbLowest = JqbLowest(jqbLowIn);
            List<float> jqbHighListOut = new List<float>();
            List<float> jqbLowListOut = new List<float>();


            float maxPrice = 0;
            float minPrice = 0;
            float rangeTemp = 0;

            for (int i = 0; i < jqbCloseIn.Count; i++)
            {

                // Each window holds the last `seconds` highs and lows; once full, the oldest is
                // dropped before the new bar is added.
                if (i < seconds)
                {
                    jqbHighListOut.Add(jqbHighIn[i]);
                    jqbLowListOut.Add(jqbLowIn[i]);
                }
                else
                {
                    jqbHighListOut.RemoveAt(0);
                    jqbLowListOut.RemoveAt(0);
                    jqbHighListOut.Add(jqbHighIn[i]);
                    jqbLowListOut.Add(jqbLowIn[i]);
                }

                maxPrice = jqbHighListOut.Max();
                minPrice = jqbLowListOut.Min();
                rangeTemp = maxPrice - minPrice;

                // A flat window, where high equals low, gives RSV 100 instead of dividing by zero.
                float rsv = 100;//前肯定不会为0 
                if (rangeTemp > 0)
                {
                    // Example: high 12, low 8 and close 11 give RSV 100 * 3 / 4 = 75.
                    rsv = 100 * (jqbCloseIn[i] - minPrice) / rangeTemp;
                }


                if (i == 0)
                {
                    jqbKList.Add(50);
                }
                else
                {
                    // Example with a = 2/3: previous K 50 and RSV 80 give 50 * 2/3 + 80 / 3 = 60.
                    jqbKList.Add(jqbKList[i - 1] * a + rsv * b);
                }

                if (i < 2)
                {
                    jqbDList.Add(50);
                }
                else
                {
                    jqbDList.Add(jqbDList[i - 1] * a + jqbKList[i] * b);
                }

                // With weights 2 and 1 this is 3K - 2D; K 60 and D 50 give 180 - 100 = 80.
                float jCatTemp = jqbKList[i] * quanzhongAll - jqbDList[i] * jqbQuanZhongFirst;
                if (!jMax100Bool)
                {
                    jqbJList.Add(jCatTemp);
                }
                else
                {
                    if (jCatTemp > 100 || jCatTemp < 0)
                    {
                        if (jCatTemp > 100) jqbJList.Add(100);
                        if (jCatTemp < 0) jqbJList.Add(0);
                    }
                    else
                    {
                        jqbJList.Add(jCatTemp);
                    }
                }

            }


        }

        /// <summary>
        /// Exponential average seeded with the first input. Each later value is 2/(n+1) of the new
        /// input plus (n-1)/(n+1) of the previous average. Example with n 3: [10, 20] gives [10,
        /// 15].
        /// </summary>
        public static List<float> JqbEma(List<float> jqbCloseIn, int seconds)
        {
            List<float> jqbMaCenterOut = new List<float>();

            float xTemp = 2 / (seconds + 1f);
            float yTemp = (seconds - 1f) / (seconds + 1f);
            for (int i = 0; i < jqbCloseIn.Count; i++)
            {
                if (i == 0)
                {
                    jqbMaCenterOut.Add(jqbCloseIn[i]);
                }
                else
                {
                    jqbMaCenterOut.Add(xTemp * jqbCloseIn[i] + yTemp * jqbMaCenterOut[i - 1]);
                }
            }

            return jqbMaCenterOut;

        }
        /// <summary>
        /// DIFF is the seconds1 EMA minus the seconds2 EMA, DEA is the seconds3 EMA of DIFF, and
        /// each MACD value is twice their difference. jqbDiff and jqbMacd are appended to, while
        /// jqbDea is replaced by a new list.
        /// </summary>
        public static void JqbMacd(ref List<float> jqbDiff, ref List<float> jqbDea, ref List<float> jqbMacd, List<float> jqbCloseIn, int seconds1, int seconds2, int seconds3)
        {



            List<float> jqbMaCenterOut1 = JqbEma(jqbCloseIn, seconds1);
            List<float> jqbMaCenterOut2 = JqbEma(jqbCloseIn, seconds2);

            for (int i = 0; i < jqbMaCenterOut1.Count; i++)
            {
                jqbDiff.Add(jqbMaCenterOut1[i] - jqbMaCenterOut2[i]);
            }

            // DEA runs over the whole jqbDiff list, so anything the caller left in it shifts the
            // result.
            jqbDea = JqbEma(jqbDiff, seconds3);

            for (int i = 0; i < jqbDiff.Count; i++)
            {
                jqbMacd.Add(2f * (jqbDiff[i] - jqbDea[i]));


            }


        }
        /// <summary>
        /// Running maximum from the first bar, not a windowed one: [3, 5, 4] gives [3, 5, 5].
        /// </summary>
        public static List<float> JqbHighest(List<float> jqbPriceIn)
        {
            List<float> jqbPriceOut = new List<float>();
            for (int i = 0; i < jqbPriceIn.Count; i++)
            {
                if (i == 0)
                {
                    jqbPriceOut.Add(jqbPriceIn[i]);
                }
                else
                {
                    if (jqbPriceIn[i] > jqbPriceOut[i - 1])
                    {
                        jqbPriceOut.Add(jqbPriceIn[i]);
                    }
                    else
                    {
                        jqbPriceOut.Add(jqbPriceOut[i - 1]);

                    }
                }
            }

            return jqbPriceOut;
        }



        /// <summary>
        /// Running minimum from the first bar: [3, 5, 2] gives [3, 3, 2].
        /// </summary>
        public static List<float> JqbLowest(List<float> jqbPriceIn)
        {
            List<float> jqbPriceOut = new List<float>();
            for (int i = 0; i < jqbPriceIn.Count; i++)
            {
                if (i == 0)
                {
                    jqbPriceOut.Add(jqbPriceIn[i]);
                }
                else
                {
                    if (jqbPriceIn[i] < jqbPriceOut[i - 1])
                    {
                        jqbPriceOut.Add(jqbPriceIn[i]);
                    }
                    else
                    {
                        jqbPriceOut.Add(jqbPriceOut[i - 1]);

                    }
                }
            }

            return jqbPriceOut;
        }



    }
}
