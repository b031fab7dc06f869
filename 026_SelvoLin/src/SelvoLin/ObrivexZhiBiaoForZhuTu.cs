/*
 * Computes main-chart series from parallel float lists: a trailing simple moving average, and a
 * per-bar average price from traded amount and volume. AverageUnitPrice walks the amount and
 * volume lists together and hands each division to CalculateUnitPrice, whose divisor depends on
 * the label's class. Only constants are shared, so nothing carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.SqlClient;

using LorvaRia;
using ClientMethodClass;

namespace SelvoLin
{
    public class ObrivexZhiBiaoForZhuTu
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

        public const float EpsilonTolerance = 0.0001f;

        public const int countOfOneDayMinutesOne = 240;

        // 简单移动平均
        public List<float> SimpleMovingAverage(List<float> obrivexFloatIn, int second)
        {
            List<float> obrivexResultOut = new List<float>();
            // A window below 1 returns an empty list. Otherwise there is one output per input,
            // with 0 until the window fills.
            if (second < 1)
            {
                return obrivexResultOut;
            }
            float obrivexSum = 0.0f;
            // A running sum adds each new value and drops the one leaving the window. A window of
            // 3 over [1, 2, 3, 4] gives [0, 0, 2, 3].
            for (int i = 0; i < obrivexFloatIn.Count; i++)
            {
                obrivexSum += obrivexFloatIn[i];
                if (i < second - 1)
                {
                    obrivexResultOut.Add(0.0f);
                }
                else if (i == second - 1)
                {
                    obrivexResultOut.Add(obrivexSum / second);
                }
                else
                {
                    obrivexSum -= obrivexFloatIn[i - second];
                    obrivexResultOut.Add(obrivexSum / second);
                }
            }
            return obrivexResultOut;
        }

        // 均价，单位：元（浮点型运算非常容易产生误差）
        public List<float> AverageUnitPrice(List<float> obrivexAmountIn, List<float> obrivexVolIn, int label)
        {
            List<float> obrivexResultOut = new List<float>();
            try
            {
                // Mismatched lengths or an empty input return an empty list; otherwise the result
                // has one price per bar.
                if ((obrivexAmountIn.Count != obrivexVolIn.Count) || (obrivexAmountIn.Count == 0))
                {
                    return obrivexResultOut;
                }
                for (int i = 0; i < obrivexAmountIn.Count; i++)
                {
                    // An amount at or below EpsilonTolerance gives price 0, whatever the volume.
                    if (obrivexAmountIn[i] > EpsilonTolerance)
                    {
                        if (obrivexVolIn[i] > EpsilonTolerance)
                        {
                            obrivexResultOut.Add(CalculateUnitPrice(obrivexAmountIn[i], obrivexVolIn[i], label));
                        }
                        else
                        {
                            // With volume near zero the previous price is reused. At index 0 there
                            // is no previous price, so 0 is added and the output keeps lining up
                            // with the input.
                            if (obrivexResultOut.Count > 0)
                            {
                                obrivexResultOut.Add(obrivexResultOut[obrivexResultOut.Count - 1]);
                            }
                            else
                            {
                                obrivexResultOut.Add(0.0f);
                            }
                        }
                    }
                    else
                    {
                        obrivexResultOut.Add(0.0f);
                    }
                }
            }
            catch (Exception ex)
            {
                // After a logged exception the list built so far is returned, so it can be shorter
                // than the input.
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
            return obrivexResultOut;
        }

        /// <summary>
        /// Volume is used as a divisor, so a zero volume here gives infinity, or NaN when the
        /// amount is also 0. AverageUnitPrice calls this only when the volume is above
        /// EpsilonTolerance.
        /// </summary>
        public static float CalculateUnitPrice(float obrivexAmountIn, float obrivexVolIn, int label)
        {
            if (!ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(label))
            {
                // label 在99万之下的指标都没有特殊的处理，与此相反，label 在99万之上的都有不同特殊时间的处理
                if (label < 99 * (int)10E3)
                {
                    return obrivexAmountIn / (obrivexVolIn * 100.0f); // 股票单位是“手”，1手 ＝ 100股
                }
                else
                {
                    // At or above 990000 the volume is used without the factor of 100.
                    return obrivexAmountIn / obrivexVolIn;
                }
            }
            else
            {
                // A futures label (800000..899998) returns the amount itself as the
                // price.
                return obrivexAmountIn;
            }
        }
    }
}
