/*
 * Computes indicator series over parallel float lists of prices and volumes, where each output
 * entry lines up index for index with its input. VolumeDelta turns cumulative volume into per-bar
 * volume for some labels and only filters near-zero values for the others. ComputeKdj combines a
 * sliding high/low window with a weighted recursion. ComputeMacd is built from two calls to
 * ExponentialMovingAverage and a third over their difference. Both write their results into lists
 * passed by ref, and ObrivexHighest and ObrivexLowest give running extremes from the first
 * element. The class holds only constants, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.SqlClient;

using LorvaRia;
using ClientMethodClass;

namespace SelvoLin
{
    public class ObrivexZhiBiaoForFuTu
    {
        public const int OneKilobyte = 1024;
        public const int TwoKilobytes = 2048;
        public const int FourKilobytes = 4096;
        public const int EightKilobytes = 8192;
        public const int SixteenKilobytes = 16384;
        public const int ThirtyTwoKilobytes = 32768;
        public const int SixtyFourKilobytes = 65536;
        public const int i10MBSize = 1024 * 1024 * 100;
        public const long TenBillion = 10000000000;

        public const string tableNameForObrivexReportToday = "ObrivexReportToday";
        public const string tableNameForObrivexReportHistory = "ObrivexReportHistory";

        public const string tableNameForMinuteOneToday = "MinuteOneToday";
        public const string tableNameForMinuteOneHistory = "MinuteOneHistory";

        public const string tableNameForDayForThisMonth = "DayForThisMonth";
        public const string tableNameForDayBeforeThisMonth = "DayBeforeThisMonth";
        public const string tableNameForDay = "Day";

        public const string tableNameForObrivexReportNoBytesToday = "ObrivexReportNoBytesToday";
        public const string tableNameForObrivexReportNoBytesHistory = "ObrivexReportNoBytesHistory";

        public const string tableNameForMinuteOneNoBytesToday = "MinuteOneNoBytesToday";
        public const string tableNameForMinuteOneNoBytesHistory = "MinuteOneNoBytesHistory";

        public const string tableNameForDayNoBytes = "DayNoBytes";

        public const int nSecondsPerZhouQi = 60;
        public const int nSecondsPerHour = 3600;
        public const int nSecondsPerOneDay = 86400;
        public const int nSecondsPerWeek = 604800;

        /// <summary>
        /// Volumes below 0.0001 are treated as missing in VolumeDelta and produce a 0 output
        /// instead of a value or a difference.
        /// </summary>
        public const float EpsilonTolerance = 0.0001f;

        public const int countOfOneDayMinutesOne = 240;

        // 成交量：第一个数据是自己，特定 label 下后面的数据是此数据与前一个数据的差
        public List<float> VolumeDelta(List<float> obrivexVolSumIn, uint timeOfFirstData, int label)
        {
            // The output always has one entry per input entry, so an empty input gives an empty
            // list.
            List<float> obrivexVolOut = new List<float>();
            // For labels 80001 to 80003 each later entry becomes its difference from the previous
            // input, and a near-zero value on either side forces 0. With no start time, [100, 150,
            // 0, 200] gives [100, 50, 0, 0].
            if (label == 80001 || label == 80002 || label == 80003)
            {
                // With no start time the first entry is copied unchanged.
                if (timeOfFirstData == 0)
                {
                    for (int i = 0; i < obrivexVolSumIn.Count; i++)
                    {
                        if (i == 0)
                        {
                            obrivexVolOut.Add(obrivexVolSumIn[i]);
                        }
                        else if (obrivexVolSumIn[i] < EpsilonTolerance || obrivexVolSumIn[i - 1] < EpsilonTolerance)
                        {
                            obrivexVolOut.Add(0);
                        }
                        else
                        {
                            obrivexVolOut.Add(obrivexVolSumIn[i] - obrivexVolSumIn[i - 1]);
                        }
                    }
                }
                else
                {
                    DateTime tmpDateTimeOfFirstData = SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(timeOfFirstData);
                    for (int i = 0; i < obrivexVolSumIn.Count; i++)
                    {
                        if (i == 0)
                        {
                            // The first entry survives only when the start time converts to
                            // exactly 9:25; any other start time puts 0 there.
                            if (tmpDateTimeOfFirstData.Hour == 9 && tmpDateTimeOfFirstData.Minute == 25)
                            {
                                obrivexVolOut.Add(obrivexVolSumIn[i]);
                            }
                            else
                            {
                                obrivexVolOut.Add(0);
                            }
                        }
                        else if (obrivexVolSumIn[i] < EpsilonTolerance || obrivexVolSumIn[i - 1] < EpsilonTolerance)
                        {
                            obrivexVolOut.Add(0);
                        }
                        else
                        {
                            obrivexVolOut.Add(obrivexVolSumIn[i] - obrivexVolSumIn[i - 1]);
                        }
                    }
                }
            }
            else
            {
                // For every other label nothing is differenced: each entry is copied as is unless
                // it is below EpsilonTolerance, and only the current entry is checked.
                if (timeOfFirstData == 0)
                {
                    for (int i = 0; i < obrivexVolSumIn.Count; i++)
                    {
                        if (i == 0)
                        {
                            obrivexVolOut.Add(obrivexVolSumIn[i]);
                        }
                        else if (obrivexVolSumIn[i] < EpsilonTolerance)
                        {
                            obrivexVolOut.Add(0);
                        }
                        else
                        {
                            obrivexVolOut.Add(obrivexVolSumIn[i]);
                        }
                    }
                }
                else
                {
                    DateTime tmpDateTimeOfFirstData = SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(timeOfFirstData);
                    for (int i = 0; i < obrivexVolSumIn.Count; i++)
                    {
                        if (i == 0)
                        {
                            if (tmpDateTimeOfFirstData.Hour == 9 && tmpDateTimeOfFirstData.Minute == 25)
                            {
                                obrivexVolOut.Add(obrivexVolSumIn[i]);
                            }
                            else
                            {
                                obrivexVolOut.Add(0);
                            }
                        }
                        else if (obrivexVolSumIn[i] < EpsilonTolerance)
                        {
                            obrivexVolOut.Add(0);
                        }
                        else
                        {
                            obrivexVolOut.Add(obrivexVolSumIn[i]);
                        }
                    }
                }
            }
            return obrivexVolOut;
        }

        /// <summary>
        /// Appends one K, D and J value per close price. Earlier outputs are read back as
        /// obrivexKList[i - 1] and obrivexDList[i - 1], so the three lists must start empty. The
        /// high and low lists must be at least as long as the close list.
        /// </summary>
        public void ComputeKdj(ref List<float> obrivexKList, ref List<float> obrivexDList, ref List<float> obrivexJList, List<float> obrivexCloseIn, List<float> obrivexHighIn, List<float> obrivexLowIn, float obrivexQuanZhongFirst, float obrivexQuanZhongSecond, int seconds, bool jMax100Bool)
        {
            // The two weights split the smoothing. With first = 2 and second = 1, the previous
            // value keeps 2/3 and the new value contributes 1/3.
            float obrivexWeightPrev = obrivexQuanZhongFirst / (obrivexQuanZhongFirst + obrivexQuanZhongSecond);
            float obrivexWeightNew = 1.0f - obrivexWeightPrev;
            float obrivexWeightSum = obrivexQuanZhongFirst + obrivexQuanZhongSecond;

            ObrivexHighest(obrivexHighIn);
            ObrivexLowest(obrivexLowIn);

            List<float> obrivexMaxTmp = new List<float>();
            List<float> obrivexMinTmp = new List<float>();
            float obrivexMax = 0.0f;
            float obrivexMin = 0.0f;
            float obrivexRsv = 0.0f;
            for (int i = 0; i < obrivexCloseIn.Count; i++)
            {
                // The window holds at most the last seconds highs and lows. seconds must be at
                // least 1; otherwise the first RemoveAt runs on an empty list and throws.
                if (i < seconds)
                {
                    obrivexMaxTmp.Add(obrivexHighIn[i]);
                    obrivexMinTmp.Add(obrivexLowIn[i]);
                }
                else
                {
                    obrivexMaxTmp.RemoveAt(0);
                    obrivexMinTmp.RemoveAt(0);
                    obrivexMaxTmp.Add(obrivexHighIn[i]);
                    obrivexMinTmp.Add(obrivexLowIn[i]);
                }
                obrivexMax = obrivexMaxTmp.Max();
                obrivexMin = obrivexMinTmp.Min();
                // obrivexRsv holds the window's high-minus-low range, and j is the close's offset
                // above the low, scaled by 100 over that range. A zero range leaves j at 100. High
                // 12, low 8 and close 11 give j = 75.
                obrivexRsv = obrivexMax - obrivexMin;
                float j = 100.0f;
                if (obrivexRsv > 0)
                {
                    j = 100.0f * (obrivexCloseIn[i] - obrivexMin) / obrivexRsv;
                }
                // K starts at 50 and then blends. With weights 2/3 and 1/3 and j = 75, K[1] =
                // 50·2/3 + 75·1/3 ≈ 58.33.
                if (i == 0)
                {
                    obrivexKList.Add(50.0f);
                }
                else
                {
                    obrivexKList.Add(obrivexKList[i - 1] * obrivexWeightPrev + j * obrivexWeightNew);
                }
                // D holds 50 for its first two entries and smooths K from index 2 onward.
                if (i < 2)
                {
                    obrivexDList.Add(50.0f);
                }
                else
                {
                    obrivexDList.Add(obrivexDList[i - 1] * obrivexWeightPrev + obrivexKList[i] * obrivexWeightNew);
                }
                // J = K·(first + second) − D·first. With weights 2 and 1 this is 3K − 2D, so it
                // can leave the 0..100 range.
                float jqbtemp = obrivexKList[i] * (obrivexWeightSum) - obrivexDList[i] * obrivexQuanZhongFirst;
                if (!jMax100Bool)
                {
                    obrivexJList.Add(jqbtemp);
                }
                else
                {
                    // With jMax100Bool set, J is clamped into 0..100; otherwise the raw value is
                    // kept.
                    if ((jqbtemp > 100.0f) || (jqbtemp < 0.0f))
                    {
                        if (jqbtemp > 100.0f)
                        {
                            obrivexJList.Add(100.0f);
                        }
                        if (jqbtemp < 0.0f)
                        {
                            obrivexJList.Add(0.0f);
                        }
                    }
                    else
                    {
                        obrivexJList.Add(jqbtemp);
                    }
                }
            }
        }

        /// <summary>
        /// Seeds with the first input, then blends each input by 2/(n + 1) with the previous output
        /// by (n − 1)/(n + 1). The two weights sum to 1, so n = 12 gives 2/13 and 11/13. An empty
        /// input gives an empty output.
        /// </summary>
        public List<float> ExponentialMovingAverage(List<float> obrivexCloseIn, int seconds)
        {
            List<float> obrivexEmaOut = new List<float>();
            float obrivexAlpha = 2.0f / (seconds + 1.0f);
            float obrivexBeta = (seconds - 1.0f) / (seconds + 1.0f);
            for (int i = 0; i < obrivexCloseIn.Count; i++)
            {
                if (i == 0)
                {
                    obrivexEmaOut.Add(obrivexCloseIn[i]);
                }
                else
                {
                    obrivexEmaOut.Add(obrivexAlpha * obrivexCloseIn[i] + obrivexBeta * obrivexEmaOut[i - 1]);
                }
            }
            return obrivexEmaOut;
        }

        /// <summary>
        /// DIFF, the seconds1 EMA minus the seconds2 EMA, is appended to obrivexDiff. DEA is the
        /// seconds3 EMA over that whole list and replaces the caller's obrivexDea reference rather
        /// than appending to it. MACD is 2·(DIFF − DEA), so DIFF 0.5 and DEA 0.3 give 0.4.
        /// </summary>
        public void ComputeMacd(ref List<float> obrivexDiff, ref List<float> obrivexDea, ref List<float> obrivexMacd, List<float> obrivexCloseIn, int seconds1, int seconds2, int seconds3)
        {
            List<float> obrivexEma1 = ExponentialMovingAverage(obrivexCloseIn, seconds1);
            List<float> obrivexEma2 = ExponentialMovingAverage(obrivexCloseIn, seconds2);
            for (int i = 0; i < obrivexEma1.Count; i++)
            {
                obrivexDiff.Add(obrivexEma1[i] - obrivexEma2[i]);
            }
            obrivexDea = ExponentialMovingAverage(obrivexDiff, seconds3);
            for (int i = 0; i < obrivexDiff.Count; i++)
            {
                obrivexMacd.Add(2 * (obrivexDiff[i] - obrivexDea[i]));
            }
        }

        // 最高价
        public List<float> ObrivexHighest(List<float> obrivexPriceIn)
        {
            // Running maximum from the first element, not over a fixed window: [3, 5, 4] gives [3,
            // 5, 5].
            List<float> obrivexHighestOut = new List<float>();
            for (int i = 0; i < obrivexPriceIn.Count; i++)
            {
                if (i == 0)
                {
                    obrivexHighestOut.Add(obrivexPriceIn[i]);
                }
                else if (obrivexPriceIn[i] > obrivexHighestOut[i - 1])
                {
                    obrivexHighestOut.Add(obrivexPriceIn[i]);
                }
                else
                {
                    obrivexHighestOut.Add(obrivexHighestOut[i - 1]);
                }
            }
            return obrivexHighestOut;
        }

        // 最低价
        public List<float> ObrivexLowest(List<float> obrivexPriceIn)
        {
            // Running minimum from the first element: [3, 1, 2] gives [3, 1, 1].
            List<float> obrivexLowestOut = new List<float>();
            for (int i = 0; i < obrivexPriceIn.Count; i++)
            {
                if (i == 0)
                {
                    obrivexLowestOut.Add(obrivexPriceIn[i]);
                }
                else if (obrivexPriceIn[i] < obrivexLowestOut[i - 1])
                {
                    obrivexLowestOut.Add(obrivexPriceIn[i]);
                }
                else
                {
                    obrivexLowestOut.Add(obrivexLowestOut[i - 1]);
                }
            }
            return obrivexLowestOut;
        }
    }
}
