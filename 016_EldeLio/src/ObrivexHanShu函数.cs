/*
 * Computes stock and futures technical indicators over price and volume series that hold one value
 * per bar. Most indicators come as a pair. A List<float> method either runs a loop itself (EMA,
 * DMA, SMA, MA, STD, HHV, LLV, RSV, WMA, VOL, SAR, AVL) or calls the matching VfClass method,
 * whose result is returned as a List<float>. The VfClass method either writes its formula with
 * REF, SUM, MAX, IFELSE and arithmetic operators, or wraps a list loop with ToVfClass. Composite
 * indicators reuse these building blocks: MACD uses EMAList, KDJ chains HHV, LLV, RSV and SMA,
 * BOLL uses MA and STD, ATR uses TrueRange and MA, MD feeds per-bar weights to DMA, and RSI, DDI
 * and DBCD smooth with SMA. Every method is static and keeps no state between calls. Bad input
 * gives null, an empty series or untouched ref outputs, depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldeLio
{
    /// <summary>
    /// 技术指标函数
    /// </summary>
    public class ObrivexHanShu函数:ObrivexListExtend
    {

        #region EMA指数加权平均
        /// <summary>
        /// 指数加权平均
        /// </summary>
        /// <param name="obrivexCloseIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> EMAList(List<float> obrivexCloseIn, int nSecond)
        {
            // Null or empty input, or a period below 1, returns null rather than an empty list, so
            // callers must check for null before they index the result.
            if (obrivexCloseIn == null)
                return null;
            else if (obrivexCloseIn.Count < 1)
                return null;
            else if (nSecond < 1)
                return null;
            else
            {
                List<float> tmp = new List<float>();
                // The two weights add up to 1: w1 is for the new bar and w2 is for the previous
                // EMA. With nSecond = 12, w1 = 2/13 ≈ 0.1538 and w2 = 11/13 ≈ 0.8462.
                float w1 = (2.0f) / (nSecond + 1.0f);
                float w2 = (nSecond - 1.0f) / (nSecond + 1.0f);
                for (int i = 0; i < obrivexCloseIn.Count; i++)
                {
                    if (i == 0)
                    {
                        // The series is seeded with the first raw value rather than an average, so
                        // the first values lean heavily on bar 0 until the weights wash it out.
                        tmp.Add(obrivexCloseIn[i]);
                    }
                    else
                    {
                        // Each value depends on the one just appended, which is why the list is
                        // built in index order. With nSecond = 2 and closes 10 and 13: w1 = 2/3
                        // and w2 = 1/3, so the second value is 2/3·13 + 1/3·10 = 12.
                        tmp.Add((w1 * obrivexCloseIn[i]) + (w2 * (tmp[i - 1])));
                    }
                }
                return tmp;
            }
        }

        /// <summary>
        /// The VfClass argument is passed straight to EMAList, which takes a List&lt;float&gt;, and
        /// the list result is turned back into a VfClass.
        /// </summary>
        public static VfClass ExponentialMovingAverage(VfClass obrivexCloseIn, int nSecond)
        {
            return EMAList(obrivexCloseIn, nSecond).ToVfClass();
        }
        #endregion
        #region DMA 动态移动平均
        /// <summary>
        /// DMA 动态移动平均
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="obrivexQuanZhongCurrent">当前权重</param>
        /// <returns></returns>
        public static List<float> DMAList(List<float> obrivexFloatIn, float obrivexQuanZhongCurrent)
        {
            // The fixed weight must lie between 0.0001 and 0.9999 inclusive; any weight outside
            // that range returns null, as does null or empty input.
            if (obrivexFloatIn == null)
                return null;
            else if (obrivexFloatIn.Count < 1)
                return null;
            else if (obrivexQuanZhongCurrent < 0.0001f || obrivexQuanZhongCurrent > 0.9999f)
                return null;
            else
            {
                List<float> tmp = new List<float>(obrivexFloatIn.Count);
                // fSub is the share kept from the previous result; the current weight goes to the
                // new input value.
                float fSub = 1 - obrivexQuanZhongCurrent;
                for (int i = 0; i < obrivexFloatIn.Count; i++)
                {
                    if (i == 0)
                    {
                        tmp.Add(obrivexFloatIn[0]);
                    }
                    else
                    {
                        // With weight 0.25, previous result 10 and input 14, the new value is
                        // 10·0.75 + 14·0.25 = 11.
                        tmp.Add((tmp[i - 1] * fSub) + (obrivexFloatIn[i] * obrivexQuanZhongCurrent));
                    }
                }
                return tmp;
            }
        }
        /// <summary>
        /// DMA 动态移动平均
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="biLiList">权重列表</param>
        /// <returns></returns>
        public static List<float> DMAList(List<float> obrivexFloatIn, List<float> biLiList)
        {
            // Only the input series is checked. biLiList is indexed at every bar, including bar 0
            // where its weight is read but not applied, so it must hold at least as many items as
            // obrivexFloatIn.
            if (obrivexFloatIn == null)
                return null;
            else if (obrivexFloatIn.Count < 1)
                return null;
            else
            {
                List<float> tmp = new List<float>(obrivexFloatIn.Count);
                for (int i = 0; i < obrivexFloatIn.Count; i++)
                {
                    // The per-bar weights are not range-checked as in the fixed-weight overload. A
                    // weight above 1 makes fSub negative, and a weight of 0 simply repeats the
                    // previous value.
                    float quanzhong = biLiList[i];
                    float fSub = 1 - quanzhong;
                    if (i == 0)
                    {
                        tmp.Add(obrivexFloatIn[0]);
                    }
                    else
                    {
                        tmp.Add((tmp[i - 1] * fSub) + (obrivexFloatIn[i] * quanzhong));
                    }
                }
                return tmp;
            }
        }
        /// <summary>
        /// DMA 动态移动平均
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="obrivexQuanZhongCurrent">当前权重</param>
        /// <returns></returns>
        public static VfClass DynamicMovingAverage(VfClass obrivexFloatIn, float obrivexQuanZhongCurrent)
        {
            // Uses the fixed-weight overload, so the 0.0001 to 0.9999 range check applies here.
            return DMAList(obrivexFloatIn, obrivexQuanZhongCurrent).ToVfClass();
        }
        /// <summary>
        /// DMA 动态移动平均
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="biLiList">权重列表</param>
        /// <returns></returns>
        public static VfClass DynamicMovingAverage(VfClass obrivexFloatIn, VfClass biLiList)
        {
            // Uses the per-bar weight overload; MeanDeviation reaches DMA through this method.
            return DMAList(obrivexFloatIn, biLiList).ToVfClass();
        }
        #endregion

        #region DDI函数
        /// <summary>
        /// DDI函数
        /// </summary>
        /// <param name="OPEN"></param>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="CLOSE"></param>
        /// <param name="N"></param>
        /// <param name="N1"></param>
        /// <param name="M"></param>
        /// <param name="M1"></param>
        /// <param name="DDI1"></param>
        /// <param name="ADDI"></param>
        /// <param name="AD"></param>
        public static void DDIList(List<float> OPEN, List<float> HIGH, List<float> LOW, List<float> CLOSE,
            int N, int N1, int M, int M1,
             ref List<float> DDI1, ref List<float> ADDI, ref List<float> AD)
        {
            // These fresh objects are handed to the VfClass method. If it returns early, DDI1,
            // ADDI and AD still get these empty objects instead of keeping what the caller passed
            // in.
            VfClass tmp1 = new VfClass();
            VfClass tmp2 = new VfClass();
            VfClass tmp3 = new VfClass();
            DirectionalDeviationIndex(OPEN.ToVfClass(), HIGH.ToVfClass(), LOW.ToVfClass(), CLOSE.ToVfClass(),
                N, N1, M, M1,
                ref tmp1, ref tmp2, ref tmp3);
            DDI1 = tmp1;
            ADDI = tmp2;
            AD = tmp3;
        }
        public static void DirectionalDeviationIndex(VfClass OPEN, VfClass HIGH, VfClass LOW, VfClass CLOSE,
            int N, int N1, int M, int M1,
            ref VfClass DDI, ref VfClass ADDI, ref VfClass AD)
        {
            // An early return leaves DDI, ADDI and AD exactly as the caller passed them. Only N
            // and CLOSE are checked; HIGH and LOW are assumed to be present.
            if (N < 1) return;
            if (CLOSE == null) return;
            if (CLOSE.Count < 1) return;
            VfClass DMZ = MAX(ABS(HIGH - REF(HIGH, 1)), ABS(LOW - REF(LOW, 1)));
            // DMF is 0 on bars where HIGH + LOW is at or below the same sum taken through REF(…,
            // 1); on other bars it is the larger absolute change of the high or the low. For
            // example, H 11 and L 9 against 10 and 8 give a sum of 20 over 18, so DMF = max(1, 1)
            // = 1.
            VfClass DMF = IFELSE((HIGH + LOW <= REF(HIGH, 1) + REF(LOW, 1)), 0,
                MAX(ABS(HIGH - REF(HIGH, 1)), ABS(LOW - REF(LOW, 1))));
            // This is the mirror of DMF: it is nonzero only when HIGH + LOW falls below the REF
            // sum. For the bar in the example above it is 0, because 20 >= 18.
            VfClass tmp2 = IFELSE((HIGH + LOW >= REF(HIGH, 1) + REF(LOW, 1)), 0,
                MAX(ABS(HIGH - REF(HIGH, 1)), ABS(LOW - REF(LOW, 1))));
            // DIZ and DIF share one denominator, so where that denominator is nonzero they add up
            // to 1 and DDI = DIZ − DIF lies between −1 and 1. Summed values of 3 for DMF and 1 for
            // tmp2 give DIZ 0.75, DIF 0.25 and DDI 0.5.
            VfClass DIZ = SUM(DMF, N) / (SUM(DMF, N) + SUM(tmp2, N));
            VfClass DIF = SUM(tmp2, N) / (SUM(tmp2, N) + SUM(DMF, N));
            DDI = DIZ - DIF;
            // ADDI is SMA(DDI, N1, M): the new value weighs M / N1, so the previous value
            // weighs N1 - M.
            ADDI = SmoothedMovingAverage(DDI, N1 - M, M);
            // AD is a plain M1-bar average of ADDI. MovingAverage averages whatever bars exist for
            // the first M1 − 1 bars, so AD has a value from bar 0.
            AD = MovingAverage(ADDI, M1);
        }
        #endregion
        #region BOLL函数
        /// <summary>
        /// BOLL函数
        /// </summary>
        /// <param name="closeIn">收盘价</param>
        /// <param name="nSecond">N日内</param>
        /// <param name="p">标准差值</param>
        /// <param name="midList">中线</param>
        /// <param name="upList">上线</param>
        /// <param name="downList">下线</param>
        /// <param name="upSubDownObrivexNew">上下线差占比</param>
        public static void BOLLList(List<float> closeIn, int nSecond, int p
            , ref List<float> midList, ref List<float> upList, ref List<float> downList, ref List<float> upSubDownObrivexNew)
        {
            // As in DDIList, the outputs receive these fresh objects even when BOLL returns early.
            VfClass tmp1 = new VfClass();
            VfClass tmp2 = new VfClass();
            VfClass tmp3 = new VfClass();
            VfClass tmp4 = new VfClass();
            BOLL(closeIn.ToVfClass(), nSecond, p,
                ref tmp1, ref tmp2, ref tmp3, ref tmp4);
            midList = tmp1;
            upList = tmp2;
            downList = tmp3;
            upSubDownObrivexNew = tmp4;
        }
        public static void BOLL(VfClass closeIn, int nSecond, int p
            , ref VfClass midList, ref VfClass upList, ref VfClass downList, ref VfClass upSubDownObrivexNew)
        {
            // p is an int, so the band width is always a whole multiple of the standard deviation.
            // Any failed guard leaves all four ref outputs as they were passed in.
            if (closeIn == null) return;
            if (closeIn.Count < 1) return;
            if (nSecond < 1) return;
            if (p < 1) return;
            // Both the middle line and the deviation use the same nSecond window. Each handles the
            // first nSecond − 1 bars with the bars seen so far, so the bands line up with closeIn
            // from bar 0.
            midList = MovingAverage(closeIn, nSecond);
            // StandardDeviation divides by the window count, not count − 1, so this is the
            // population deviation.
            VfClass daBiao = StandardDeviation(closeIn, nSecond);
            VfClass bollP = daBiao * p;
            upList = midList + bollP;
            downList = midList - bollP;
            // The band width (up − down = 2·bollP) is given as a percentage of the close. For
            // close 10, deviation 0.5 and p 2: bollP = 1, so the width is (1/10)·100·2 = 20.
            upSubDownObrivexNew = ((bollP / closeIn) * 100) * 2;
        }
        #endregion
        #region RSI指标
        /// <summary>
        /// RSI指标
        /// </summary>
        /// <param name="listIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> RSIList(List<float> listIn, int nSecond)
        {
            // The VfClass result is returned directly as the List<float> return value.
            return RelativeStrengthIndex(listIn.ToVfClass(), nSecond);
        }
        /// <summary>
        /// RSI指标
        /// </summary>
        /// <param name="Close"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass RelativeStrengthIndex(VfClass Close, int nSecond)
        {
            // Bad input gives a new empty VfClass here, not null as in EMAList.
            if (nSecond < 1) return new VfClass();
            if (Close == null) return new VfClass();
            if (Close.Count < 1) return new VfClass();
            VfClass LC = REF(Close, 1);
            // RSI = SMA(max(C − LC, 0)) / SMA(|C − LC|) · 100, where LC is REF(Close, 1). Passing
            // nSecond − 1 and 1 as the weights gives the new value a weight of 1/nSecond; for
            // nSecond = 6 the previous value keeps 5/6. With nSecond = 1 the previous weight is 0,
            // so neither average is smoothed.
            return (SmoothedMovingAverage(MAX(Close - LC, 0), nSecond - 1, 1) / SmoothedMovingAverage(ABS(Close - LC), nSecond - 1, 1)) * 100;
        }
        #endregion
        #region AVL指标
        /// <summary>
        /// AVL指标
        /// </summary>
        /// <param name="amountIn">成交额</param>
        /// <param name="volIn">成交量</param>
        /// <param name="closeIn">收盘价</param>
        /// <param name="label">标签</param>
        /// <returns></returns>
        public static List<float> AVLList(List<float> amountIn, List<float> volIn, List<float> closeIn, int label)
        {
            List<float> tmp = new List<float>();
            if (amountIn == null) return new List<float>();
            if (amountIn.Count < 1) return new List<float>();
            if (volIn == null) return new List<float>();
            if (volIn.Count < 1) return new List<float>();
            if (closeIn == null) return new List<float>();
            if (closeIn.Count < 1) return new List<float>();
            // label must lie between 1 and 999999 inclusive; labels outside that range, like null
            // or empty series, return an empty list.
            if (label < 1) return new List<float>();
            if (label > 999999) return new List<float>();

            // The counts are compared as strings, and equal ints always give equal strings, so
            // this requires all three series to have the same length.
            if (amountIn.Count.ToString() != volIn.Count.ToString()) return new List<float>();
            if (amountIn.Count.ToString() != closeIn.Count.ToString()) return new List<float>();
            tmp.Capacity = amountIn.Count;
            // The label is the same for every bar, so the futures classification is worked out
            // once, outside the loop.
            bool qiHuoBool = ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(label);
            for (int i = 0; i < amountIn.Count; i++)
            {
                // If the amount is at or below 0.0001, the bar falls back to its close. If the
                // amount is positive but the volume is not, the bar reuses the previous output, or
                // the close on bar 0, which avoids dividing by a near-zero volume.
                if (amountIn[i] > 0.0001f)
                {
                    if (volIn[i] > 0.0001f)
                    {
                        tmp.Add(CalculateUnitAveragePrice(amountIn[i], volIn[i], label, qiHuoBool));
                    }
                    else
                    {
                        // tmp[i − 1] may itself be a close fallback, so a run of zero-volume bars
                        // carries the last value forward.
                        tmp.Add(i > 0 ? tmp[i - 1] : closeIn[i]);
                    }
                }
                else
                {
                    tmp.Add(closeIn[i]);
                }
            }
            return tmp;

        }
        /// <summary>
        /// For non-futures labels below 990000 the volume is multiplied by 100 before dividing, so
        /// amount 10000 and volume 5 give 10000 / 500 = 20. Other non-futures labels divide
        /// directly, and futures return the amount unchanged.
        /// </summary>
        public static float CalculateUnitAveragePrice(float amountIn, float volIn, int label, bool qiHuoBool)
        {
            if (qiHuoBool == false)//不是期货 那就是股票
            {
                if (label < 990000)
                    return amountIn / (volIn * 100);
                else
                    return amountIn / volIn;
            }
            else
                return amountIn;
        }
        public static VfClass AveragePrice(VfClass amountIn, VfClass volIn, VfClass closeIn, int label)
        {
            // The VfClass inputs are passed where AVLList expects lists, so the same length and
            // label rules apply.
            return AVLList(amountIn, volIn, closeIn, label).ToVfClass();
        }
        #endregion
        #region ADTM指标
        /// <summary>
        /// ADTM指标
        /// </summary>
        /// <param name="OPEN"></param>
        /// <param name="CLOSE"></param>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="N"></param>
        /// <param name="M"></param>
        /// <returns></returns>
        public static List<float> ADTMList(List<float> OPEN, List<float> CLOSE, List<float> HIGH, List<float> LOW, int N, int M)
        {
            // Note the argument order: OPEN, CLOSE, HIGH, LOW. This differs from the HIGH, LOW,
            // CLOSE order used by WRList and DMIList.
            return DynamicBuySellIndicator(OPEN.ToVfClass(), CLOSE.ToVfClass(), HIGH.ToVfClass(), LOW.ToVfClass(), N, M);
        }
        /// <summary>
        /// ADTM指标
        /// </summary>
        /// <param name="OPEN"></param>
        /// <param name="CLOSE"></param>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="N"></param>
        /// <param name="M"></param>
        /// <returns></returns>
        public static VfClass DynamicBuySellIndicator(VfClass OPEN, VfClass CLOSE, VfClass HIGH, VfClass LOW, int N, int M)
        {
            // Only N and OPEN are checked; CLOSE, HIGH and LOW are assumed to be present and
            // aligned with OPEN.
            if (N < 1) return new VfClass();
            if (OPEN == null) return new VfClass();
            if (OPEN.Count < 1) return new VfClass();
            // DTM is 0 when the open is at or below REF(OPEN, 1); otherwise it is the larger of
            // HIGH − OPEN and the rise of the open. For open 10.5 against 10 with high 11, DTM =
            // max(0.5, 0.5) = 0.5.
            VfClass DTM = IFELSE((OPEN <= REF(OPEN, 1)), 0, MAX(HIGH - OPEN, OPEN - REF(OPEN, 1)));
            // DBM is 0 when the open is at or above REF(OPEN, 1). On the remaining bars OPEN −
            // REF(OPEN, 1) is negative, so DBM is OPEN − LOW whenever that is not negative.
            VfClass DBM = IFELSE((OPEN >= REF(OPEN, 1)), 0, MAX(OPEN - LOW, OPEN - REF(OPEN, 1)));
            VfClass STM = SUM(DTM, N);
            VfClass SBM = SUM(DBM, N);
            // When STM is larger, the result is (STM − SBM)/STM, positive and below 1; for STM 4
            // and SBM 1 it is 0.75. Otherwise the & test on STM and SBM, as VfClass defines it,
            // chooses between 0 and (STM − SBM)/SBM; for STM 1 and SBM 4 that branch gives −0.75.
            VfClass ADTM1 = IFELSE((STM > SBM), (STM - SBM) / STM, IFELSE((STM & SBM), 0, (STM - SBM) / SBM));
            return ADTM1;
        }
        #endregion
        #region SMA指标 平滑平均
        /// <summary>
        /// SMA指标 平滑平均
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="obrivexQuanZhongBefore"></param>
        /// <param name="obrivexQuanZhongCurrent"></param>
        /// <returns></returns>
        public static List<float> SMAList(List<float> obrivexFloatIn, float obrivexQuanZhongBefore, float obrivexQuanZhongCurrent)
        {
            // A negative or NaN weight returns null. Two zero weights are not rejected: 0/0 makes
            // quanChong2 NaN, so every value after the first becomes NaN.
            if (obrivexFloatIn == null)
                return null;
            else if (obrivexFloatIn.Count < 1)
                return null;
            else if (obrivexQuanZhongBefore < 0f || float.IsNaN(obrivexQuanZhongBefore))
                return null;
            else if (obrivexQuanZhongCurrent < 0f || float.IsNaN(obrivexQuanZhongCurrent))
                return null;
            else
            {
                List<float> tmp = new List<float>(obrivexFloatIn.Count);
                // quanChong2 is the previous result's share, before / (before + current). Weights
                // 2 and 1 give 2/3 for the previous value and 1/3 for the new one.
                float quanChong2 = obrivexQuanZhongBefore / (obrivexQuanZhongBefore + obrivexQuanZhongCurrent);
                float quanChong1 = 1 - quanChong2;
                for (int i = 0; i < obrivexFloatIn.Count; i++)
                {
                    if (i == 0)
                    {
                        tmp.Add(obrivexFloatIn[0]);
                    }
                    else
                    {
                        // With those weights, a previous value of 50 and an input of 80 give
                        // 50·2/3 + 80·1/3 = 60.
                        tmp.Add((tmp[i - 1] * quanChong2) + (obrivexFloatIn[i] * quanChong1));
                    }
                }
                return tmp;
            }
        }
        public static VfClass SmoothedMovingAverage(VfClass obrivexFloatIn, float obrivexQuanZhongBefore, float obrivexQuanZhongCurrent)
        {
            // Callers in this class pass N − 1 and 1 (RSI, DBCD) or N1 − M and M (DDI), so the new
            // value's share works out to 1/N or M/N1.
            return SMAList(obrivexFloatIn, obrivexQuanZhongBefore, obrivexQuanZhongCurrent).ToVfClass();
        }
        #endregion

        #region MACD 滤掉了短期波动，以显示主要的长期趋势
        /// <summary>
        /// MACD 滤掉了短期波动，以显示主要的长期趋势
        /// </summary>
        /// <param name="obrivexDiff"></param>
        /// <param name="obrivexDea"></param>
        /// <param name="obrivexMacd"></param>
        /// <param name="obrivexCloseIn"></param>
        /// <param name="seconds1"></param>
        /// <param name="seconds2"></param>
        /// <param name="seconds3"></param>
        public static void MACDList(ref List<float> obrivexDiff, ref List<float> obrivexDea, ref List<float> obrivexMacd
            , List<float> obrivexCloseIn, int seconds1, int seconds2, int seconds3)
        {
            // An early return leaves all three ref lists as the caller passed them.
            if (obrivexCloseIn == null)
                return;
            else if (obrivexCloseIn.Count < 1)
                return;
            else if (seconds1 < 1 || seconds2 < 1 || seconds3 < 1)
                return;
            // DIFF is EMA(seconds1) − EMA(seconds2), in that order, so seconds1 must be the
            // shorter period for DIFF to rise in an uptrend.
            List<float> ema1 = EMAList(obrivexCloseIn, seconds1);
            List<float> ema2 = EMAList(obrivexCloseIn, seconds2);
            for (int i = 0; i < ema1.Count; i++)
            {
                // Results are appended to the lists the caller passed in, so obrivexDiff and
                // obrivexMacd must start empty to line up with the closes.
                obrivexDiff.Add(ema1[i] - ema2[i]);
            }
            // DEA replaces the caller's list, while DIFF and MACD are appended to the lists that
            // were passed in.
            obrivexDea = EMAList(obrivexDiff, seconds3);
            for (int i = 0; i < obrivexDiff.Count; i++)
            {
                // Each MACD bar is twice DIFF − DEA; DIFF 0.3 with DEA 0.2 gives 0.2.
                obrivexMacd.Add(2 * (obrivexDiff[i] - obrivexDea[i]));
            }
        }

        /// <summary>
        /// The outputs are taken by value and filled with AddRange, so the caller must pass empty
        /// VfClass objects to get results aligned with the closes. The fresh local lists make sure
        /// MACDList appends into empty lists.
        /// </summary>
        public static void MACD(VfClass obrivexDiff, VfClass obrivexDea, VfClass obrivexMacd
       , VfClass obrivexCloseIn, int seconds1, int seconds2, int seconds3)
        {
            List<float> aa = new List<float>();
            List<float> bb = new List<float>();
            List<float> cc = new List<float>();
            MACDList(ref aa, ref bb, ref cc,
                obrivexCloseIn, seconds1, seconds2, seconds3);
            obrivexDiff.AddRange(aa);
            obrivexDea.AddRange(bb);
            obrivexMacd.AddRange(cc);
        }
        #endregion

        #region LLV函数
        /// <summary>
        /// LLV函数
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> LLVList(List<float> obrivexFloatIn, int nSecond)
        {
            // Null or empty input, or a window below 1, returns null.
            if (obrivexFloatIn == null) return null;
            else if (obrivexFloatIn.Count < 1) return null;
            else if (nSecond < 1) return null;
            else
            {
                List<float> std = new List<float>(obrivexFloatIn.Count);
                // sz holds the last nSecond values as a ring buffer. Starting every slot at
                // float.MaxValue means empty slots never win Min, so the first nSecond − 1 outputs
                // are the minimum of the bars seen so far.
                float[] sz = new float[nSecond];
                for (int i = 0; i < nSecond; i++)
                {
                    sz[i] = float.MaxValue;
                }
                for (int i = 0; i < obrivexFloatIn.Count; i++)
                {
                    // i % nSecond overwrites the oldest slot. With a window of 3 and inputs 5, 3,
                    // 4, 6, the outputs are 5, 3, 3, 3; at bar 3 the value 5 is replaced by 6,
                    // leaving 6, 3, 4.
                    sz[i % nSecond] = obrivexFloatIn[i];
                    // Min scans the whole buffer at every bar, so the cost grows with count ×
                    // nSecond.
                    std.Add(sz.Min());
                }
                return std;
            }
        }
        /// <summary>
        /// LLV函数
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass LowestLowValue(VfClass obrivexFloatIn, int nSecond)
        {
            return LLVList(obrivexFloatIn, nSecond).ToVfClass();
        }
        #endregion
        #region HHV函数
        /// <summary>
        /// HHV函数
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> HHVList(List<float> obrivexFloatIn, int nSecond)
        {
            if (obrivexFloatIn == null)
                return null;
            else if (obrivexFloatIn.Count < 1)
                return null;
            else if (nSecond < 1)
                return null;
            else
            {
                // This mirrors LLVList: the same ring buffer, but with float.MinValue fill and
                // Max.
                List<float> std = new List<float>(obrivexFloatIn.Count);
                float[] sz = new float[nSecond];
                for (int i = 0; i < nSecond; i++)
                {
                    // float.MinValue in empty slots keeps them from winning Max during the first
                    // nSecond − 1 bars.
                    sz[i] = float.MinValue;
                }
                for (int i = 0; i < obrivexFloatIn.Count; i++)
                {
                    sz[i % nSecond] = obrivexFloatIn[i];
                    // With a window of 2 and inputs 1, 4, 2, the outputs are 1, 4, 4.
                    std.Add(sz.Max());
                }
                return std;
            }
        }
        /// <summary>
        /// HHV函数
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass HighestHighValue(VfClass obrivexFloatIn, int nSecond)
        {
            return HHVList(obrivexFloatIn, nSecond).ToVfClass();
        }
        #endregion

        #region CR条件能量指标
        /// <summary>
        /// CR条件能量指标
        /// </summary>
        /// <param name="OPEN"></param>
        /// <param name="CLOSE"></param>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="N"></param>
        /// <param name="M1"></param>
        /// <param name="M2"></param>
        /// <param name="M3"></param>
        /// <param name="CR1"></param>
        /// <param name="CRMA1"></param>
        /// <param name="CRMA2"></param>
        /// <param name="CRMA3"></param>
        public static void CRList(List<float> OPEN, List<float> CLOSE, List<float> HIGH, List<float> LOW, int N, int M1, int M2, int M3,
                ref List<float> CR1, ref List<float> CRMA1, ref List<float> CRMA2, ref List<float> CRMA3)
        {
            // As in the other wrappers, the four outputs receive these fresh objects even if
            // MomentumRatio returns early.
            VfClass CR1tmp = new VfClass();
            VfClass CRMA1tmp = new VfClass();
            VfClass CRMA2tmp = new VfClass();
            VfClass CRMA3tmp = new VfClass();
            MomentumRatio(OPEN.ToVfClass(), CLOSE.ToVfClass(), HIGH.ToVfClass(), LOW.ToVfClass(), N, M1, M2, M3,
                ref CR1tmp, ref CRMA1tmp, ref CRMA2tmp, ref CRMA3tmp);
            CR1 = CR1tmp;
            CRMA1 = CRMA1tmp;
            CRMA2 = CRMA2tmp;
            CRMA3 = CRMA3tmp;
        }
        /// <summary>
        /// CR条件能量指标
        /// </summary>
        /// <param name="OPEN"></param>
        /// <param name="CLOSE"></param>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="N"></param>
        /// <param name="M1"></param>
        /// <param name="M2"></param>
        /// <param name="M3"></param>
        /// <param name="CR1"></param>
        /// <param name="CRMA1"></param>
        /// <param name="CRMA2"></param>
        /// <param name="CRMA3"></param>
        public static void MomentumRatio(VfClass OPEN, VfClass CLOSE, VfClass HIGH, VfClass LOW, int N, int M1, int M2, int M3
            , ref VfClass CR1, ref VfClass CRMA1, ref VfClass CRMA2, ref VfClass CRMA3)
        {
            // Only N and OPEN are checked; HIGH, LOW and CLOSE are assumed to be present.
            if (N < 1) return;
            if (OPEN == null) return;
            if (OPEN.Count < 1) return;
            // MID is the typical price (H + L + C)/3 for each bar.
            VfClass MID = (HIGH + LOW + CLOSE) / 3;
            // CR compares the upside above REF(MID, 1) with the downside below it, each clipped at
            // 0 and summed over N. Summed upside 6 over downside 4 gives 150.
            CR1 = SUM(MAX(0, HIGH - REF(MID, 1)), N) / SUM(MAX(0, REF(MID, 1) - LOW), N) * 100;
            // Each CRMA is an M-bar average shifted by M/2.5 + 1 bars through REF. M1 = 10 gives a
            // shift of 5; periods that are not multiples of 2.5 give a fractional shift, which is
            // passed to REF as it is.
            CRMA1 = REF(MovingAverage(CR1, M1), M1 / 2.5f + 1);
            CRMA2 = REF(MovingAverage(CR1, M2), M2 / 2.5f + 1);
            CRMA3 = REF(MovingAverage(CR1, M3), M3 / 2.5f + 1);
        }
        #endregion

        #region 威廉指标
        /// <summary>
        /// 威廉指标
        /// </summary>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="CLOSE"></param>
        /// <param name="N"></param>
        /// <returns></returns>
        public static List<float> WRList(List<float> HIGH, List<float> LOW, List<float> CLOSE, int N)
        {
            // Same HIGH, LOW, CLOSE order as the VfClass method.
            return WilliamsR(HIGH.ToVfClass(), LOW.ToVfClass(), CLOSE.ToVfClass(), N);
        }
        /// <summary>
        /// 威廉指标
        /// </summary>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="CLOSE"></param>
        /// <param name="N"></param>
        /// <returns></returns>
        public static VfClass WilliamsR(VfClass HIGH, VfClass LOW, VfClass CLOSE, int N)
        {
            // Only N and HIGH are checked; LOW and CLOSE are assumed to match HIGH in length.
            if (N < 1) return new VfClass();
            if (HIGH == null) return new VfClass();
            if (HIGH.Count < 1) return new VfClass();
            // WR = (HHV − C)/(HHV − LLV)·100, so it reads 0 at the top of the range and 100 at the
            // bottom. HHV 12, LLV 8 and close 11 give 25.
            return ((HighestHighValue(HIGH, N) - CLOSE) / (HighestHighValue(HIGH, N) - LowestLowValue(LOW, N)) * 100);
        }
        #endregion
        #region RSV未成熟随机值
        /// <summary>
        /// RSV未成熟随机值
        /// </summary>
        /// <param name="closeIn"></param>
        /// <param name="hhv"></param>
        /// <param name="llv"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> RSVList(List<float> closeIn, List<float> hhv, List<float> llv, int nSecond)
        {
            // Only emptiness is checked, so hhv and llv must hold at least as many items as
            // closeIn. nSecond is checked for being at least 1.
            if (closeIn == null)
                return null;
            else if (closeIn.Count < 1)
                return null;
            else if (hhv == null)
                return null;
            else if (hhv.Count < 1)
                return null;
            else if (llv == null)
                return null;
            else if (llv.Count < 1)
                return null;
            else if (nSecond < 1)
                return null;
            else
            {
                List<float> tmp = new List<float>(closeIn.Count);
                for (int i = 0; i < closeIn.Count; i++)
                {
                    // A positive range gives the usual stochastic position; close 11 with hhv 12
                    // and llv 8 gives 75. A zero or negative range, as on a run of flat bars, is
                    // set to 100 instead of dividing by it.
                    if (hhv[i] - llv[i] > 0f)
                    {
                        tmp.Add(100 * (closeIn[i] - llv[i]) / (hhv[i] - llv[i]));
                    }
                    else
                    {
                        tmp.Add(100);
                    }
                }
                return tmp;
            }
        }
        public static VfClass StochasticRsv(VfClass closeIn, VfClass hhv, VfClass llv, int nSecond)
        {
            return RSVList(closeIn, hhv, llv, nSecond).ToVfClass();
        }
        #endregion

        #region BIAS 乖离率
        /// <summary>
        /// BIAS 乖离率
        /// </summary>
        /// <param name="listIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> BIASList(List<float> listIn, int nSecond)
        {
            // The VfClass result is returned directly as the List<float> return value.
            return BIAS(listIn.ToVfClass(), nSecond);
        }
        /// <summary>
        /// BIAS 乖离率
        /// </summary>
        /// <param name="Close"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass BIAS(VfClass Close, int nSecond)
        {
            // Bad input gives an empty VfClass.
            if (nSecond < 1) return new VfClass();
            if (Close == null) return new VfClass();
            if (Close.Count < 1) return new VfClass();
            // BIAS is the distance from the nSecond-bar average as a percentage of that average;
            // close 11 against an average of 10 gives 10.
            return (Close - MovingAverage(Close, nSecond)) / MovingAverage(Close, nSecond) * 100;
        }
        #endregion

        #region VOL
        /// <summary>
        /// VOL
        /// </summary>
        /// <param name="obrivexVolSumIn">量总</param> 
        /// <param name="zhouQi">周期秒</param> 
        /// <returns></returns>
        public static List<float> VOLList(List<float> obrivexVolSumIn, List<uint> time, uint zhouQi)
        {
            // Null or empty volume or time lists return null.
            if (obrivexVolSumIn == null || time == null)
                return null;
            else if (obrivexVolSumIn.Count < 1 || time.Count < 1)
                return null;
            else if (zhouQi > 86399)
            {
                return obrivexVolSumIn; //按天算 那就是总量
            }
            else
            {
                // The loop treats obrivexVolSumIn as a running total and turns it into volume per
                // bar by taking the difference from the previous bar.
                List<float> tmp = new List<float>(obrivexVolSumIn.Count);
                // Only the first timestamp is read; it decides whether bar 0 keeps its total or is
                // set to 0.
                DateTime tt = ObrivexConvert.GetDateTimeMinuteOneStartTime(time[0]);

                for (int i = 0; i < obrivexVolSumIn.Count; i++)
                {
                    if (i == 0)
                    {
                        //第一个的量是不准确的 从9：25开始才开始精确
                        if (tt.Hour == 9 && tt.Minute == 25) //如果9：25开始 那么第一个就是准确的
                        {
                            tmp.Add(obrivexVolSumIn[i]);
                        }
                        else
                        {
                            // A first bar that does not start at 9:25 gets 0, not its running
                            // total.
                            tmp.Add(0);
                        }
                    }
                    else
                    {
                        // If either total is at or below 0.0001, the bar gets 0 rather than a
                        // difference taken against an empty total.
                        if (obrivexVolSumIn[i] < 0.0001f || obrivexVolSumIn[i - 1] < 0.0001f)
                        {
                            tmp.Add(0);
                        }
                        else
                        {
                            // The difference counts only when the total grew: 1500 after 1200
                            // gives 300, while 1100 after 1200 gives 0 rather than a negative
                            // volume.
                            if (obrivexVolSumIn[i] > obrivexVolSumIn[i - 1])
                            {
                                tmp.Add(obrivexVolSumIn[i] - obrivexVolSumIn[i - 1]);

                            }
                            else
                            {
                                tmp.Add(0);
                            }
                        }
                    }
                }
                return tmp;
            }
        }
        /// <summary>
        /// VOLV
        /// </summary>
        /// <param name="obrivexVolSumIn">量总</param> 
        /// <param name="zhouQi">周期秒</param> 
        /// <returns></returns>
        public static VfClass VolumeChange(VfClass obrivexVolSumIn, List<uint> time, uint zhouQi)
        {
            // The VfClass input is passed where VOLList expects a list; for long periods the same
            // object is handed back.
            return VOLList(obrivexVolSumIn, time, zhouQi).ToVfClass();
        }
        #endregion

        #region  SAR函数
        /// <summary>
        /// SAR函数
        /// </summary>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="STEP"></param>
        /// <param name="MVALUE"></param>
        /// <returns></returns>
        public static List<float> SARList(List<float> HIGH, List<float> LOW, List<float> OPEN, List<float> CLOSE, int N, float STEP, float MVALUE)
        {
            // Any exception, including an index error from a short HIGH, LOW or OPEN list or from
            // N = 0 (which reads CLOSE[−1]), is shown in a WPF MessageBox and turned into an empty
            // list.
            try
            {
                List<float> tmp = new List<float>();
                // At least N + 1 closes are needed; fewer give an empty list.
                if (CLOSE.Count < (N + 1)) return new List<float>();
                bool isLong = false;
                int tmpI = 0;
                // The starting trend compares CLOSE[N − 1] with OPEN[0]. If long, the seed SAR is
                // the lowest LOW of the first N bars taken through COPY; otherwise it is the
                // highest HIGH.
                if (CLOSE[N - 1] > OPEN[0])
                {
                    isLong = true;
                    tmp.Add(LOW.COPY(0, N).Min());
                }
                else
                {
                    tmp.Add(HIGH.COPY(0, N).Max());
                }

                // The acceleration factor starts at STEP, grows by STEP on each bar that keeps the
                // trend, and is capped at MVALUE. With STEP 0.02 and MVALUE 0.2 it runs 0.02,
                // 0.04, … up to 0.2.
                float temAF = STEP;
                // The loop appends exactly one value per bar after the seed, so the output has one
                // SAR per close, and tmp[i − 1] is always the previous bar's SAR.
                for (int i = 1; i < CLOSE.Count; i++)
                {
                    // The trend is decided by comparing the close, not the high or low, with the
                    // previous SAR.
                    if (CLOSE[i] > tmp[i - 1])
                    {
                        if (isLong)
                        {
                            // In an uptrend the SAR moves toward the previous bar's HIGH. With SAR
                            // 10, HIGH 12 and AF 0.02 the next SAR is 10.04.
                            tmp.Add(tmp[i - 1] + temAF * (HIGH[i - 1] - tmp[i - 1]));
                            temAF += STEP;
                            if (temAF > MVALUE)
                                temAF = MVALUE;
                        }
                        else
                        {
                            // On a switch to long, the SAR jumps to the lowest LOW from the last
                            // switch bar tmpI up to the bar before i, the factor resets, and tmpI
                            // marks this bar for the next switch.
                            tmp.Add(LOW.COPY(tmpI, (i - tmpI)).Min());
                            temAF = STEP;
                            tmpI = i;
                        }
                        isLong = true;
                    }
                    else
                    {
                        if (!isLong)
                        {
                            // In a downtrend the SAR moves toward the previous bar's LOW by the
                            // same rule, so it falls as AF grows.
                            tmp.Add(tmp[i - 1] + temAF * (LOW[i - 1] - tmp[i - 1]));
                            temAF += STEP;
                            if (temAF > MVALUE)
                                temAF = MVALUE;
                        }
                        else
                        {
                            // On a switch to short, the SAR jumps to the highest HIGH since the
                            // last switch, and the factor and tmpI reset.
                            tmp.Add(HIGH.COPY(tmpI, (i - tmpI)).Max());
                            temAF = STEP;
                            tmpI = i;
                        }
                        isLong = false;
                    }
                }
                return tmp;
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.ToString());
                return new List<float>();
            }
        }
        /// <summary>
        /// SAR函数
        /// </summary>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="STEP"></param>
        /// <param name="MVALUE"></param>
        /// <returns></returns>
        public static VfClass ParabolicSar(VfClass HIGH, VfClass LOW, VfClass OPEN, VfClass CLOSE, int N, float STEP, float MVALUE)
        {
            // The VfClass inputs are passed where SARList expects lists, so its exception handling
            // also applies here.
            return SARList(HIGH, LOW, OPEN, CLOSE, N, STEP, MVALUE).ToVfClass();
        }
        #endregion
        #region  KDJ
        /// <summary>
        /// KDJ
        /// </summary>
        /// <param name="obrivexKList"></param>
        /// <param name="obrivexDList"></param>
        /// <param name="obrivexJList"></param>
        /// <param name="obrivexCloseIn"></param>
        /// <param name="obrivexHighIn"></param>
        /// <param name="obrivexLowIn"></param>
        /// <param name="obrivexQuanZhongFirst"></param>
        /// <param name="obrivexQuanZhongSecond"></param>
        /// <param name="seconds"></param>
        /// <param name="jMax100Bool">J线在-100-200之间</param>
        public static void KDJList(ref List<float> obrivexKList, ref List<float> obrivexDList, ref List<float> obrivexJList
            , List<float> obrivexCloseIn, List<float> obrivexHighIn, List<float> obrivexLowIn
            , float obrivexQuanZhongFirst, float obrivexQuanZhongSecond, int seconds, bool jMax100Bool)
        {
            // K smooths RSV and D smooths K, both with the same SMA weights. Nothing checks for
            // the null results these helpers return on bad input, so the inputs must be non-empty
            // and seconds must be at least 1.
            List<float> hhv = HHVList(obrivexHighIn, seconds);
            List<float> llv = LLVList(obrivexLowIn, seconds);
            List<float> rsv = RSVList(obrivexCloseIn, hhv, llv, seconds);
            obrivexKList = SMAList(rsv, obrivexQuanZhongFirst, obrivexQuanZhongSecond);
            obrivexDList = SMAList(obrivexKList, obrivexQuanZhongFirst, obrivexQuanZhongSecond);
            float fSub1 = obrivexQuanZhongFirst / (obrivexQuanZhongFirst + obrivexQuanZhongSecond);
            float fSub2 = 1 - fSub1;
            // count is the sum of the two weights; J below is built from it and from the first
            // weight.
            float count = obrivexQuanZhongFirst + obrivexQuanZhongSecond;
            for (int i = 0; i < obrivexCloseIn.Count; i++)
            {
                // J = K·count − D·first. With weights 2 and 1 this is 3K − 2D, so K 60 and D 50
                // give 80.
                float jxiao = obrivexKList[i] * count - obrivexDList[i] * obrivexQuanZhongFirst;
                // When jMax100Bool is true, J is clamped to 0–100: 120 becomes 100 and −5 becomes
                // 0.
                if (jMax100Bool == false) //J线在-100-200之间
                {
                    // J is appended to the caller's list, so obrivexJList must start empty; K and
                    // D are replaced outright.
                    obrivexJList.Add(jxiao);
                }
                else
                {
                    if (jxiao > 100 || jxiao < 0)
                    {
                        if (jxiao > 100)
                            obrivexJList.Add(100);
                        if (jxiao < 0)
                            obrivexJList.Add(0);
                    }
                    else
                    {
                        obrivexJList.Add(jxiao);
                    }
                }
            }
        }
        /// <summary>
        /// The VfClass inputs are passed where KDJList expects lists, and the J list starts empty
        /// so the appended values line up with the bars.
        /// </summary>
        public static void StochasticKdj(ref VfClass obrivexKList, ref VfClass obrivexDList, ref VfClass obrivexJList
            , VfClass obrivexCloseIn, VfClass obrivexHighIn, VfClass obrivexLowIn
            , float obrivexQuanZhongFirst, float obrivexQuanZhongSecond, int seconds, bool jMax100Bool)
        {
            List<float> rjqbKList = new List<float>();
            List<float> rjqbDList = new List<float>();
            List<float> rjqbJList = new List<float>();
            // All three outputs are then replaced with VfClass copies built from these local
            // lists.
            KDJList(ref rjqbKList, ref rjqbDList, ref rjqbJList, obrivexCloseIn, obrivexHighIn, obrivexLowIn, obrivexQuanZhongFirst, obrivexQuanZhongSecond, seconds, jMax100Bool);
            obrivexKList = rjqbKList.ToVfClass();
            obrivexDList = rjqbDList.ToVfClass();
            obrivexJList = rjqbJList.ToVfClass();
        }
        #endregion

        #region DMI
        /// <summary>
        /// DMI
        /// </summary>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="CLOSE"></param>
        /// <param name="N"></param>
        /// <param name="M"></param>
        /// <param name="PDI"></param>
        /// <param name="MDI"></param>
        /// <param name="ADX"></param>
        /// <param name="ADXR"></param>
        public static void DMIList(List<float> HIGH, List<float> LOW, List<float> CLOSE, int N, int M
            , ref List<float> PDI, ref List<float> MDI, ref List<float> ADX, ref List<float> ADXR)
        {
            // As in the other wrappers, the outputs receive these fresh objects even if
            // DirectionalMovementIndex returns early.
            VfClass rPDI = new VfClass();
            VfClass rMDI = new VfClass();
            VfClass rADX = new VfClass();
            VfClass rADXR = new VfClass();
            DirectionalMovementIndex(HIGH.ToVfClass(), LOW.ToVfClass(), CLOSE.ToVfClass(), N, M, ref rPDI, ref rMDI, ref rADX, ref rADXR);
            PDI = rPDI;
            MDI = rMDI;
            ADX = rADX;
            ADXR = rADXR;
        }
        /// <summary>
        /// DMI
        /// </summary>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="CLOSE"></param>
        /// <param name="N"></param>
        /// <param name="M"></param>
        /// <param name="PDI"></param>
        /// <param name="MDI"></param>
        /// <param name="ADX"></param>
        /// <param name="ADXR"></param>
        public static void DirectionalMovementIndex(VfClass HIGH, VfClass LOW, VfClass CLOSE, int N, int M
            , ref VfClass PDI, ref VfClass MDI, ref VfClass ADX, ref VfClass ADXR)
        {
            // An early return leaves PDI, MDI, ADX and ADXR untouched; HIGH and LOW are not
            // checked.
            if (N < 1) return;
            if (CLOSE == null) return;
            if (CLOSE.Count < 1) return;
            // TR here is the true range summed over N bars, not averaged; each bar's true range is
            // the largest of H − L, |H − REF(C, 1)| and |L − REF(C, 1)|.
            VfClass TR = SUM(MAX(MAX(HIGH - LOW, ABS(HIGH - REF(CLOSE, 1))), ABS(LOW - REF(CLOSE, 1))), N);
            // HD is the rise of the high and LD is the fall of the low against the REF bar.
            VfClass HD = HIGH - REF(HIGH, 1);
            VfClass LD = REF(LOW, 1) - LOW;
            // A bar adds to DMP only when HD is positive and larger than LD, and to DMM in the
            // mirror case, so no bar counts for both. HD 0.5 with LD 0.2 adds 0.5 to DMP and
            // nothing to DMM.
            VfClass DMP = SUM(IFELSE(AND((HD > 0), (HD > LD)), HD, 0), N);
            VfClass DMM = SUM(IFELSE(AND((LD > 0), (LD > HD)), LD, 0), N);
            // PDI and MDI are the summed directional moves as percentages of the summed true
            // range.
            PDI = (DMP * 100) / TR;
            MDI = (DMM * 100) / TR;
            // ADX averages |MDI − PDI|/(MDI + PDI)·100 over M bars; PDI 30 and MDI 10 give 50 for
            // that bar.
            ADX = MovingAverage(ABS(MDI - PDI) / (MDI + PDI) * 100, M);
            // ADXR is the mean of ADX and ADX shifted M bars back through REF.
            ADXR = (ADX + REF(ADX, M)) / 2;
        }
        #endregion

        #region MFI指标
        /// <summary>
        /// MFI指标
        /// </summary>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="CLOSE"></param>
        /// <param name="VOL"></param>
        /// <param name="N"></param>
        /// <returns></returns>
        public static VfClass MoneyFlowIndex(VfClass HIGH, VfClass LOW, VfClass CLOSE, VfClass VOL, int N)
        {
            // Only N and CLOSE are checked; HIGH, LOW and VOL are assumed to match CLOSE.
            if (N < 1) return new VfClass();
            if (CLOSE == null) return new VfClass();
            if (CLOSE.Count < 1) return new VfClass();
            // MID is the typical price (H + L + C)/3; rising or falling MID decides where each
            // bar's MID·VOL goes.
            VfClass MID = (HIGH + LOW + CLOSE) / 3;
            // FUND is the N-bar sum of MID·VOL on bars where MID rose against REF(MID, 1), divided
            // by the same sum on bars where it fell.
            VfClass FUND = SUM(IFELSE((MID > REF(MID, 1)), (MID * VOL), 0), N) / SUM(IFELSE((MID < REF(MID, 1)), (MID * VOL), 0), N);
            // MFI = 100 − 100/(FUND + 1), with Init(100, CLOSE.Count) as the 100 operand; FUND 3
            // gives 100 − 25 = 75.
            VfClass MFI1 = Init(100, CLOSE.Count) - Init(100, CLOSE.Count) / (FUND + 1);
            return MFI1;

        }
        #endregion
        #region ATR真是波动N日平均值
        /// <summary>
        /// ATR真是波动N日平均值
        /// </summary>
        /// <param name="high"></param>
        /// <param name="low"></param>
        /// <param name="close"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> ATRList(List<float> high, List<float> low, List<float> close, int nSecond)
        {
            // The VfClass result is returned directly as the List<float> return value.
            return AverageTrueRange(high.ToVfClass(), low.ToVfClass(), close.ToVfClass(), nSecond);
        }
        /// <summary>
        /// TR
        /// </summary>
        /// <param name="high"></param>
        /// <param name="low"></param>
        /// <param name="close"></param>
        /// <returns></returns>
        public static List<float> TRList(List<float> high, List<float> low, List<float> close)
        {
            // The result has no averaging; it is the single-bar true range.
            return TrueRange(high.ToVfClass(), low.ToVfClass(), close.ToVfClass());
        }

        /// <summary>
        /// ATR真是波动N日平均值
        /// </summary>
        /// <param name="high"></param>
        /// <param name="low"></param>
        /// <param name="close"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass AverageTrueRange(VfClass high, VfClass low, VfClass close, int nSecond)
        {
            // Nothing is checked here. An invalid nSecond reaches MAList, which returns an empty
            // list for a window below 1.
            VfClass HD = TrueRange(high, low, close);
            return MovingAverage(HD, nSecond);
        }
        /// <summary>
        /// TR
        /// </summary>
        /// <param name="high"></param>
        /// <param name="low"></param>
        /// <param name="close"></param>
        /// <returns></returns>
        public static VfClass TrueRange(VfClass high, VfClass low, VfClass close)
        {
            // A gap counts toward the range: high 12, low 11 and previous close 10 give max(1, 2,
            // 1) = 2.
            return MAX(MAX(high - low, ABS(REF(close, 1) - high)), ABS(REF(close, 1) - low));
        }
        #endregion

        #region 标准差
        /// <summary>
        /// 标准差
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> STDList(List<float> obrivexFloatIn, int nSecond)
        {
            // A window below 1 or null or empty input returns null; otherwise Std fills a list
            // sized to the input.
            if (nSecond < 1)
                return null;
            else if (obrivexFloatIn == null)
                return null;
            else if (obrivexFloatIn.Count < 1)
                return null;
            else
            {
                List<float> std = new List<float>(obrivexFloatIn.Count);
                Std(obrivexFloatIn, nSecond, ref std);
                return std;
            }
        }
        /// <summary>
        /// sum keeps a running total of the window, and sz holds the window values in a ring buffer
        /// indexed by i % nSecond.
        /// </summary>
        private static void Std(List<float> obrivexFloatIn, int nSecond, ref List<float> std)
        {
            float[] sz = new float[nSecond];
            float sum = 0.0f;
            for (int i = 0; i < obrivexFloatIn.Count; i++)
            {
                sum += obrivexFloatIn[i];
                sz[i % nSecond] = obrivexFloatIn[i];
                // Until nSecond values have arrived, only the first i + 1 slots are filled, and
                // StdMethod reads exactly those; after that it reads all nSecond slots.
                if (i < nSecond)
                {
                    StdMethod(ref std, sz, sum, i + 1);
                }
                else
                {
                    // The value leaving the window is taken out of the running sum after the new
                    // value has been added, which keeps the sum in step with sz.
                    sum -= obrivexFloatIn[i - nSecond];
                    StdMethod(ref std, sz, sum, nSecond);
                }
            }
        }
        /// <summary>
        /// Deviations are taken from the window mean and the squared total is divided by count,
        /// giving a population deviation: values 2 and 4 have mean 3, variance 1 and deviation 1.
        /// </summary>
        private static void StdMethod(ref List<float> std, float[] sz, float sum, int count)
        {
            float avg = sum / count;
            // The squared deviations are added up in a double before the result is turned back
            // into a float.
            double tmp = 0.0f;
            for (int j = 0; j < count; j++)
                tmp += Math.Pow((sz[j] - avg), 2);
            tmp /= count;
            std.Add((float)Math.Sqrt(tmp));
        }
        /// <summary>
        /// 标准差
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass StandardDeviation(VfClass obrivexFloatIn, int nSecond)
        {
            // The VfClass input is passed where STDList expects a list; BOLL gets its deviation
            // through this method.
            return STDList(obrivexFloatIn, nSecond).ToVfClass();
        }
        #endregion

        #region MD指标  对动态移动平均值计算时的权数进行调整，权数(DELTA/SUM(DELTA,N))
        /// <summary>
        /// MD指标  对动态移动平均值计算时的权数进行调整，权数(DELTA/SUM(DELTA,N))
        /// </summary>
        /// <param name="listIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> MDList(List<float> listIn, int nSecond)
        {
            // The VfClass result is returned directly as the List<float> return value.
            return MeanDeviation(listIn.ToVfClass(), nSecond);
        }
        /// <summary>
        /// MD指标  对动态移动平均值计算时的权数进行调整，权数(DELTA/SUM(DELTA,N))
        /// </summary>
        /// <param name="CLOSE"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static VfClass MeanDeviation(VfClass CLOSE, int n)
        {
            // Bad input gives an empty VfClass.
            if (n < 1) return new VfClass();
            if (CLOSE == null) return new VfClass();
            if (CLOSE.Count < 1) return new VfClass();
            // DELTA is the net move over n bars and BI1 is the sum of the per-bar absolute moves.
            // Moves of +1, +1, +1 with n = 3 give 3/3 = 1, while +2, −1, +2 give 3/5 = 0.6, so
            // steady trends weigh more.
            VfClass DELTA = ABS(CLOSE - REF(CLOSE, n));
            VfClass BI1 = SUM(ABS(CLOSE - REF(CLOSE, 1)), n);
            VfClass BI = DELTA / BI1;
            // BI is mapped linearly and then squared, giving one smoothing weight per bar; a
            // larger BI gives a larger weight.
            VfClass OBRIVEX1 = BI * 0.60215056f + 0.06451613f;
            VfClass OBRIVEX2 = OBRIVEX1 * OBRIVEX1;
            // The weights go to the per-bar overload of DynamicMovingAverage, which does not
            // range-check them and needs one weight per close.
            VfClass MD1 = DynamicMovingAverage(CLOSE, OBRIVEX2);
            VfClass MD = MD1;
            return MD;
        }
        #endregion

        #region   MA
        /// <summary>
        /// 均值
        /// </summary>
        /// <param name="listIn"></param>
        /// <param name="nSecond">n日</param>
        /// <returns></returns>
        public static List<float> MAList(List<float> listIn, int nSecond)
        {
            // Unlike most list methods here, bad input gives an empty list rather than null.
            List<float> std = new List<float>();
            if (nSecond < 1) return std;
            else if (listIn == null) return std;
            else if (listIn.Count < 1) return std;
            else
            {
                std.Capacity = listIn.Count;
                float sum = 0.0f;
                for (int i = 0; i < listIn.Count; i++)
                {
                    sum += listIn[i];
                    // The first nSecond − 1 bars average all bars so far. With a window of 3 and
                    // inputs 2, 4, 6, 8 the outputs are 2, 3, 4, 6.
                    if (i < nSecond)
                    {
                        std.Add(sum / (i + 1));
                    }
                    else
                    {
                        // The bar leaving the window is taken out after the new one is added, so
                        // sum always covers exactly nSecond values here.
                        sum -= listIn[i - nSecond];
                        std.Add(sum / nSecond);
                    }
                }
                return std;
            }
        }
        /// <summary>
        /// 均值
        /// </summary>
        /// <param name="vfClassIn"></param>
        /// <param name="nSecond">n日</param>
        /// <returns></returns>
        public static VfClass MovingAverage(VfClass vfClassIn, int nSecond)
        {
            // The VfClass input is passed where MAList expects a list; many formulas here depend
            // on its partial-window start.
            return MAList(vfClassIn, nSecond).ToVfClass();
        }
        #endregion
        #region DBCD指标 bias(乖离率)的变种 
        /// <summary>
        /// DBCD指标 bias(乖离率)的变种  S1 = (CLOSE - MA(CLOSE, N)) / MA(CLOSE, N); S2 = S1 - REF(S1, M); DBCD = SMA(S2, T, 1)
        /// </summary>
        /// <param name="CLOSE"></param>
        /// <param name="N"></param>
        /// <param name="M"></param>
        /// <param name="T"></param>
        public static List<float> DBCDList(List<float> CLOSE, int N, int M, int T)
        {
            // The VfClass result is returned directly as the List<float> return value.
            return DeviationBiasCross(CLOSE.ToVfClass(), N, M, T);
        }
        /// <summary>
        /// DBCD指标 bias(乖离率)的变种  S1 = (CLOSE - MA(CLOSE, N)) / MA(CLOSE, N); S2 = S1 - REF(S1, M); DBCD = SMA(S2, T, 1)
        /// </summary>
        /// <param name="CLOSE"></param>
        /// <param name="N"></param>
        /// <param name="M"></param>
        /// <param name="T"></param>
        public static VfClass DeviationBiasCross(VfClass CLOSE, int N, int M, int T)
        {
            // Only N and CLOSE are checked. A T below 1 makes T − 1 negative, which SMAList
            // rejects by returning null.
            if (N < 1) return new VfClass();
            if (CLOSE == null) return new VfClass();
            if (CLOSE.Count < 1) return new VfClass();
            // S1 is the bias as a fraction, not a percentage; S2 is its change over M bars. The
            // result is SMA(S2, T, 1), in which the new value weighs 1 / T.
            VfClass S1 = (CLOSE - MovingAverage(CLOSE, N)) / MovingAverage(CLOSE, N);
            // S2 is the change in S1 over M bars, taken through REF.
            VfClass S2 = S1 - REF(S1, M);
            return SmoothedMovingAverage(S2, T - 1, 1);
        }
        #endregion
        #region ARBR
        /// <summary>
        /// ARBR
        /// </summary>
        /// <param name="OPEN"></param>
        /// <param name="CLOSE"></param>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="N"></param>
        /// <param name="AR"></param>
        /// <param name="BR"></param>
        public static void ARBRList(List<float> OPEN, List<float> CLOSE, List<float> HIGH, List<float> LOW, int N, ref List<float> AR, ref List<float> BR)
        {
            // As in the other wrappers, AR and BR receive these fresh objects even if ARBR returns
            // early.
            VfClass arValue = new VfClass();
            VfClass brValue = new VfClass();
            ARBR(OPEN.ToVfClass(), CLOSE.ToVfClass(), HIGH.ToVfClass(), LOW.ToVfClass(), N, ref arValue, ref brValue);
            AR = arValue;
            BR = brValue;
        }
        /// <summary>
        /// ARBR
        /// </summary>
        /// <param name="OPEN"></param>
        /// <param name="CLOSE"></param>
        /// <param name="HIGH"></param>
        /// <param name="LOW"></param>
        /// <param name="N"></param>
        /// <param name="AR"></param>
        /// <param name="BR"></param>
        public static void ARBR(VfClass OPEN, VfClass CLOSE, VfClass HIGH, VfClass LOW, int N, ref VfClass AR, ref VfClass BR)
        {
            // An early return leaves AR and BR as they were passed in.
            if (N < 1) return;
            if (OPEN == null) return;
            if (OPEN.Count < 1) return;
            // AR compares the N-bar sums of HIGH − OPEN and OPEN − LOW; sums of 3 and 2 give 150.
            AR = SUM(HIGH - OPEN, N) / SUM(OPEN - LOW, N) * 100;
            // BR uses REF(CLOSE, 1) instead of the open and clips each side at 0 before summing.
            BR = SUM(MAX(0, HIGH - REF(CLOSE, 1)), N) / SUM(MAX(0, REF(CLOSE, 1) - LOW), N) * 100;
        }
        #endregion

        #region  WMA处理 　　WMA=（n*P（n）＋1(n-1))*P（n-1)+.....2*P(1)/(n+（n-1)+……+1）其中P为价格（开高低收价），n为周期天数
        /// <summary>
        /// 　　WMA=（n*P（n）＋1(n-1))*P（n-1)+.....2*P(1)/(n+（n-1)+……+1）其中P为价格（开高低收价），n为周期天数
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> WMAList(List<float> obrivexFloatIn, int nSecond)
        {
            // A window below 1 or null or empty input returns null.
            if (nSecond < 1)
                return null;
            else if (obrivexFloatIn == null)
                return null;
            else if (obrivexFloatIn.Count < 1)
                return null;
            else
            {
                List<float> sMaList = new List<float>(obrivexFloatIn.Count);
                // jbqIn2 = 1 + 2 + … + nSecond is the full-window denominator (6 for a window of
                // 3); the int product (1 + n)·n must fit in an int.
                int jbqIn2 = (1 + nSecond) * nSecond / 2;
                float jbqInSum = 0;
                // wmaTmp is the running weighted sum, with the newest bar weighted highest, and
                // jbqInSum is the plain sum of the values in the window.
                float wmaTmp = 0f;
                for (int i = 0; i < obrivexFloatIn.Count; i++)
                {
                    if (i < nSecond)
                    {
                        if (i < 1)
                        {
                            sMaList.Add(obrivexFloatIn[0]);
                            wmaTmp = obrivexFloatIn[0];
                        }
                        else
                        {
                            // While the window is filling, the newest bar is weighted i + 1 and
                            // the denominator is 1 + … + (i + 1).
                            int mdbA = (2 + i) * (i + 1) / 2;
                            wmaTmp += (i + 1) * obrivexFloatIn[i];
                            sMaList.Add(wmaTmp / (mdbA));
                        }
                        jbqInSum += obrivexFloatIn[i];
                    }
                    else
                    {
                        // Taking away the plain window sum lowers every weight by one, which drops
                        // the oldest bar from weight 1 to 0, and the new bar enters at weight
                        // nSecond. With a window of 2 and inputs 1, 2, 3: 5 − 3 + 2·3 = 8, and 8/3
                        // ≈ 2.667 = (2·3 + 1·2)/3.
                        wmaTmp = wmaTmp - jbqInSum + nSecond * obrivexFloatIn[i];
                        sMaList.Add(wmaTmp / jbqIn2);
                        // jbqInSum is updated only after it has been used above; doing it first
                        // would subtract the wrong window.
                        jbqInSum += obrivexFloatIn[i];
                        jbqInSum -= obrivexFloatIn[i - nSecond];
                    }
                }
                return sMaList;
            }
        }
        /// <summary>
        /// 　　WMA=（n*P（n）＋1(n-1))*P（n-1)+.....2*P(1)/(n+（n-1)+……+1）其中P为价格（开高低收价），n为周期天数
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass WeightedMovingAverage(VfClass obrivexFloatIn, int nSecond)
        {
            // The VfClass input is passed where WMAList expects a list, so its null results on bad
            // input also apply here.
            return WMAList(obrivexFloatIn, nSecond).ToVfClass();

        }
        #endregion
    }
}
