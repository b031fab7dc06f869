/*
 * Computes technical-indicator series over float price or volume lists: moving averages (EMA, DMA,
 * SMA, MA, WMA), Bollinger bands, AVL, MACD, rolling lows and highs, RSV, per-bar volume and KDJ.
 * Most indicators come in three forms. A public wrapper checks the input and returns null, or does
 * nothing, when it is bad; otherwise it allocates the output and calls an overload that appends
 * one value per input element to a caller-supplied list. A V form does the same with VfClass.
 * Composite indicators chain the simpler ones: Macd runs Ema three times, Kdj runs HHV, LLV, Rsv
 * and SMA twice, and Boll combines Ma with ObrivexShuLiTongJi数理统计.Std. No state is kept between
 * calls, but several routines read their own appended output back by index, so output lists passed
 * in should start empty.
 */
using System.Collections.Generic;
using System.Linq;
namespace EldeLio
{
    public class ObrivexJinRongTongJi金融统计
    {
        #region EMA
        /// <summary>
        /// 均线EMA
        /// </summary>
        /// <param name="obrivexCloseIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> Ema(List<float> obrivexCloseIn, int nSecond)
        {
            // Null input, an empty list or a period below 1 gives null rather than an empty list;
            // otherwise one EMA value comes back per input element.
            if (obrivexCloseIn == null) return null;
            if (obrivexCloseIn.Count < 1) return null;
            if (nSecond < 1) return null;
            //
            List<float> obrivexEma = new List<float>();
            ObrivexJinRongTongJi金融统计.Ema(obrivexCloseIn, nSecond, obrivexEma);
            return obrivexEma;
        }
        /// <summary>
        /// ema
        /// </summary>
        /// <param name="obrivexCloseIn"></param>
        /// <param name="nSecond"></param>
        /// <param name="obrivexEma"></param>
        public static void Ema(List<float> obrivexCloseIn, int nSecond, List<float> obrivexEma)
        {
            // alpha = 2/(n+1) and beta = (n-1)/(n+1) always sum to 1. For n = 3 both are 0.5, and
            // for n = 1 alpha is 1 and beta is 0, so the output equals the input.
            float fAlpha = 2f / (float)(nSecond + 1);
            float fBeta = (nSecond - 1) / ((float)(nSecond + 1));
            // Results are appended, and each step reads obrivexEma[i - 1] by absolute index, so
            // the output list must start empty or values from earlier calls get mixed in.
            for (int i = 0; i < obrivexCloseIn.Count; i++)
            {
                // The first output is the first input itself, so the series has no warm-up gap and
                // the same length as the input.
                if (i == 0)
                {
                    obrivexEma.Add(obrivexCloseIn[i]);
                }
                else
                {
                    // Each value mixes the new input with the previous EMA: with n = 3 and inputs
                    // 10, 12, the second value is 0.5 * 12 + 0.5 * 10 = 11.
                    obrivexEma.Add(fAlpha * obrivexCloseIn[i] + fBeta * obrivexEma[i - 1]);
                }
            }
        }
        /// <summary>
        /// ema
        /// </summary>
        /// <param name="obrivexCloseIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass EmaV(VfClass obrivexCloseIn, int nSecond)
        {
            // Same checks and result as the List<float> wrapper, but the output is allocated as a
            // VfClass and filled by the same appending overload.
            if (obrivexCloseIn == null) return null;
            if (obrivexCloseIn.Count < 1) return null;
            if (nSecond < 1) return null;
            VfClass obrivexEma = new VfClass();
            Ema(obrivexCloseIn, nSecond, obrivexEma);
            return obrivexEma;
        }
        #endregion
        #region DMA
        /// <summary>
        /// 动态移动平均
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="obrivexQuanZhongCurrent"></param>
        /// <returns></returns>
        public static List<float> DMA(List<float> obrivexFloatIn, float obrivexQuanZhongCurrent)
        {
            // Null or empty input gives null.
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            // The current-value weight must lie between 0.0001 and 0.9999; a weight outside that
            // band, including 0 or 1, returns null.
            if (obrivexQuanZhongCurrent < 0.0001f || obrivexQuanZhongCurrent > 0.9999f) return null;
            //
            List<float> dma = new List<float>(obrivexFloatIn.Count);
            // The output list is created with room for one value per input and filled by the
            // appending overload below.
            ObrivexJinRongTongJi金融统计.DMA(obrivexFloatIn, obrivexQuanZhongCurrent, dma);
            return dma;
        }
        #region ObrivexListObrivexDMA ObrivexVListObrivexDMA 动态移动平均
        /// <summary>
        /// 动态移动平均算法
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="obrivexQuanZhongBiliCurrent"></param>
        /// <param name="dma"></param>
        public static void DMA(List<float> obrivexFloatIn, float obrivexQuanZhongBiliCurrent, List<float> dma)
        {
            // before is the weight kept on the previous average; the two weights sum to 1, so a
            // constant input yields the same constant.
            float before = 1 - obrivexQuanZhongBiliCurrent;
            for (int i = 0; i < obrivexFloatIn.Count; i++)
            {
                if (i == 0)
                {
                    // The seed is the first input, as in Ema.
                    dma.Add(obrivexFloatIn[0]);
                }
                else
                {
                    // Example with weight 0.2: inputs 10, 20 give 10, then 10 * 0.8 + 20 * 0.2 =
                    // 12.
                    dma.Add(dma[i - 1] * before + obrivexFloatIn[i] * obrivexQuanZhongBiliCurrent);
                }
            }
        }
        /// <summary>
        /// 动态移动平均
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="obrivexQuanZhongCurrent"></param>
        /// <returns></returns>
        public static VfClass DMAV(VfClass obrivexFloatIn, float obrivexQuanZhongCurrent)
        {
            // Same weight band and null rules as DMA, with the result held in a VfClass.
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            if (obrivexQuanZhongCurrent < 0.0001f || obrivexQuanZhongCurrent > 0.9999f) return null;
            //
            VfClass dma = new VfClass(obrivexFloatIn.Count);
            ObrivexJinRongTongJi金融统计.DMA(obrivexFloatIn, obrivexQuanZhongCurrent, dma);
            return dma;
        }
        #endregion
        #endregion
        #region BOLL 布林道
        /// <summary>
        /// Boll线
        /// </summary>
        /// <param name="obrivexCloseIn"></param>
        /// <param name="nSecond"></param>
        /// <param name="p"></param>
        /// <param name="midList"></param>
        /// <param name="upList"></param>
        /// <param name="downList"></param>
        /// <param name="upSubDownObrivexNew"></param>
        public static void Boll(List<float> obrivexCloseIn, int nSecond, int p, List<float> midList, List<float> upList, List<float> downList, List<float> upSubDownObrivexNew)
        {
            // Bad input returns without adding anything to any of the four output lists.
            if (obrivexCloseIn == null) return;
            if (obrivexCloseIn.Count < 1) return;
            if (nSecond < 1) return;
            if (p < 1) return;
            //
            ObrivexJinRongTongJi金融统计.Ma(obrivexCloseIn, nSecond, midList);
            // Std uses the same window, including the shorter windows at the start, so it has one
            // value per close, matching midList.
            List<float> stdjqb = ObrivexShuLiTongJi数理统计.Std(obrivexCloseIn, nSecond);
            for (int i = 0; i < midList.Count; i++)
            {
                // cha is the band half-width, p times the deviation. Mid 10, deviation 0.5 and p =
                // 2 give cha 1, up 11 and down 9; with a close of 10 the width value is 200 * 1 /
                // 10 = 20.
                float cha = p * stdjqb[i];
                upList.Add(midList[i] + cha);
                downList.Add(midList[i] - cha);
                //乘与200，而不是100，是为了boll可以超过 boll的上限最开始为1，现在修改为2，那么预知变更为2，所以现在要变成200
                upSubDownObrivexNew.Add(200f * cha / obrivexCloseIn[i]);
            }
        }
        /// <summary>
        /// No checks of its own; the guards in Boll apply.
        /// </summary>
        public static void BollV(VfClass obrivexCloseIn, int nSecond, int p, VfClass midList, VfClass upList, VfClass downList, VfClass upSubDownObrivexNew)
        {
            ObrivexJinRongTongJi金融统计.Boll(obrivexCloseIn, nSecond, p, midList, upList, downList, upSubDownObrivexNew);
        }
        #endregion
        #region AVL
        /// <summary>
        /// Avl 换手池
        /// </summary>
        /// <param name="obrivexAmountIn"></param>
        /// <param name="obrivexVolIn"></param>
        /// <param name="closeListIn"></param>
        /// <param name="label"></param>
        public static List<float> Avl(List<float> obrivexAmountIn, List<float> obrivexVolIn, List<float> closeListIn, int label)
        {
            //01判断数据的有效性
            if (obrivexAmountIn == null) return null;
            // Each of the three series must be non-null and non-empty, or the result is null.
            if (obrivexAmountIn.Count < 1) return null;

            if (obrivexVolIn == null) return null;
            if (obrivexVolIn.Count < 1) return null;

            if (closeListIn == null) return null;
            if (closeListIn.Count < 1) return null;


            // Labels outside 1..999999 are rejected. The value also chooses the volume unit in
            // ObrivexAvlDanyuanJis.
            if (label < 1 || label > 999999) return null;
            //0平判断数量是否一致
            if (obrivexAmountIn.Count.ToString() != obrivexVolIn.Count.ToString()) return null;
            // Counts are compared as strings, which matches comparing the integers; all three
            // series must have the same length.
            if (obrivexAmountIn.Count.ToString() != closeListIn.Count.ToString()) return null;
            //
            List<float> obrivexAvlOut = new List<float>(obrivexAmountIn.Count);
            // Filled by the private overload shared with AvlV.
            ObrivexJinRongTongJi金融统计.Avl(obrivexAmountIn, obrivexVolIn, closeListIn, label, obrivexAvlOut);
            return obrivexAvlOut;
        }
        /// <summary>
        /// Avl 换手池
        /// </summary>
        /// <param name="obrivexAmountIn"></param>
        /// <param name="obrivexVolIn"></param>
        /// <param name="closeListIn"></param>
        /// <param name="label"></param>
        /// <param name="obrivexAvlOut"></param>
        private static void Avl(List<float> obrivexAmountIn, List<float> obrivexVolIn, List<float> closeListIn, int label, List<float> obrivexAvlOut)
        {
            // The label is classified once per call, and the resulting flag chooses the formula in
            // ObrivexAvlDanyuanJis for every element.
            bool qiHuoBool = ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(label);
            for (int i = 0; i < obrivexAmountIn.Count; i++)
            {
                // Amounts and volumes at or below 0.0001 count as missing.
                if (obrivexAmountIn[i] > 0.0001f)
                {
                    if (obrivexVolIn[i] > 0.0001f)
                    {
                        // With both amount and volume present, the value comes from the
                        // single-element formula.
                        obrivexAvlOut.Add(ObrivexAvlDanyuanJis(obrivexAmountIn[i], obrivexVolIn[i], label, qiHuoBool));
                    }
                    else
                    {
                        // With an amount but no volume, the previous result is carried forward. If
                        // this happens on the first bar, the close price is used instead.
                        obrivexAvlOut.Add(i > 0 ? obrivexAvlOut[i - 1] : closeListIn[i]);
                    }
                }
                else
                {
                    // With no amount on a bar, the close price of that bar is used.
                    obrivexAvlOut.Add(closeListIn[i]);
                }
            }
        }
        /// <summary>
        /// Avl 的单一计算
        /// </summary>
        /// <param name="obrivexAmountIn"></param>
        /// <param name="obrivexVolIn"></param>
        /// <param name="label"></param>
        /// <param name="qiHuoBool"></param>
        /// <returns></returns>
        public static float ObrivexAvlDanyuanJis(float obrivexAmountIn, float obrivexVolIn, int label, bool qiHuoBool)
        {
            //==========================================判断大小
            if (qiHuoBool == false)
            {
                // For labels below 990000 the volume is scaled by 100 before dividing. Amount 1000
                // and volume 2 give 1000 / 200 = 5, while a label of 990000 or more gives 1000 / 2
                // = 500.
                if (label < 990000) return obrivexAmountIn / (obrivexVolIn * 100f);//小于六位指代单位为万手
                else return obrivexAmountIn / (obrivexVolIn);//等于6位指代单位为万股
            }
            else
            {
                // With the flag set, the amount is returned unchanged, and volume and label are
                // not used.
                return obrivexAmountIn;
            }
        }
        /// <summary>
        /// AVL
        /// </summary>
        /// <param name="obrivexAmountIn"></param>
        /// <param name="obrivexVolIn"></param>
        /// <param name="closeListIn"></param>
        /// <param name="label"></param>
        /// <returns></returns>
        public static VfClass AvlV(VfClass obrivexAmountIn, VfClass obrivexVolIn, VfClass closeListIn, int label)
        {
            //01判断数据的有效性
            if (obrivexAmountIn == null) return null;
            // Same validation as Avl: non-empty series of equal length and a label from 1 to
            // 999999, else null.
            if (obrivexAmountIn.Count < 1) return null;

            if (obrivexVolIn == null) return null;
            if (obrivexVolIn.Count < 1) return null;

            if (closeListIn == null) return null;
            if (closeListIn.Count < 1) return null;


            if (label < 1 || label > 999999) return null;
            //0平判断数量是否一致
            if (obrivexAmountIn.Count.ToString() != obrivexVolIn.Count.ToString()) return null;
            if (obrivexAmountIn.Count.ToString() != closeListIn.Count.ToString()) return null;
            //
            VfClass obrivexAvlOut = new VfClass(obrivexAmountIn.Count);
            // Shares the private Avl loop with the List<float> wrapper.
            ObrivexJinRongTongJi金融统计.Avl(obrivexAmountIn, obrivexVolIn, closeListIn, label, obrivexAvlOut);
            return obrivexAvlOut;
        }
        #endregion
        #region SMA
        /// <summary>
        /// SMA
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="obrivexQuanZhongBefore"></param>
        /// <param name="obrivexQuanZhongCurrent"></param>
        /// <returns></returns>
        public static List<float> SMA(List<float> obrivexFloatIn, float obrivexQuanZhongBefore, float obrivexQuanZhongCurrent)
        {
            // Null or empty input gives null.
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            // Each weight must be a non-NaN value of zero or more; a negative or NaN weight
            // returns null.
            if (float.IsNaN(obrivexQuanZhongBefore) || obrivexQuanZhongBefore < 0f) return null;
            if (float.IsNaN(obrivexQuanZhongCurrent) || obrivexQuanZhongCurrent < 0f) return null;
            //
            List<float> sma = new List<float>(obrivexFloatIn.Count);
            ObrivexJinRongTongJi金融统计.SMA(obrivexFloatIn, obrivexQuanZhongBefore, obrivexQuanZhongCurrent, sma);
            return sma;
        }
        /// <summary>
        /// sma
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="obrivexQuanZhongBefore"></param>
        /// <param name="obrivexQuanZhongCurrent"></param>
        /// <param name="sma"></param>
        public static void SMA(List<float> obrivexFloatIn, float obrivexQuanZhongBefore, float obrivexQuanZhongCurrent, List<float> sma)
        {
            // bili1 is the previous value's share of the total weight: weights 2 and 1 give bili1
            // = 2/3 and bili2 = 1/3.
            float bili1 = obrivexQuanZhongBefore / (obrivexQuanZhongBefore + obrivexQuanZhongCurrent);
            float bili2 = 1 - bili1;
            for (int i = 0; i < obrivexFloatIn.Count; i++)
            {
                if (i == 0)
                {
                    // The first input seeds the series.
                    sma.Add(obrivexFloatIn[0]);
                }
                else
                {
                    // With weights 2 and 1, a previous value of 60 and an input of 90 give 60 *
                    // 2/3 + 90 * 1/3 = 70.
                    sma.Add(sma[i - 1] * bili1 + obrivexFloatIn[i] * bili2);
                }
            }
        }
        /// <summary>
        /// SMAV
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="obrivexQuanZhongBefore"></param>
        /// <param name="obrivexQuanZhongCurrent"></param>
        /// <returns></returns>
        public static VfClass SMAV(VfClass obrivexFloatIn, float obrivexQuanZhongBefore, float obrivexQuanZhongCurrent)
        {
            // Same weight checks as SMA, with the result held in a VfClass.
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            if (float.IsNaN(obrivexQuanZhongBefore) || obrivexQuanZhongBefore < 0f) return null;
            if (float.IsNaN(obrivexQuanZhongCurrent) || obrivexQuanZhongCurrent < 0f) return null;
            //
            VfClass sma = new VfClass(obrivexFloatIn.Count);
            ObrivexJinRongTongJi金融统计.SMA(obrivexFloatIn, obrivexQuanZhongBefore, obrivexQuanZhongCurrent, sma);
            return sma;
        }
        #endregion
        #region MACD
        /// <summary>
        /// macd
        /// </summary>
        /// <param name="obrivexDiff"></param>
        /// <param name="obrivexDea"></param>
        /// <param name="obrivexMacd"></param>
        /// <param name="obrivexCloseIn"></param>
        /// <param name="seconds1"></param>
        /// <param name="seconds2"></param>
        /// <param name="seconds3"></param>
        public static void Macd(List<float> obrivexDiff, List<float> obrivexDea, List<float> obrivexMacd, List<float> obrivexCloseIn, int seconds1, int seconds2, int seconds3)
        {
            // Bad close data or any period below 1 returns without touching the three output
            // lists.
            if (obrivexCloseIn == null) return;
            if (obrivexCloseIn.Count < 1) return;
            if (seconds1 < 1 || seconds2 < 1 || seconds3 < 1) return;
            //
            List<float> emalist1 = ObrivexJinRongTongJi金融统计.Ema(obrivexCloseIn, seconds1);
            List<float> emalist2 = ObrivexJinRongTongJi金融统计.Ema(obrivexCloseIn, seconds2);
            for (int i = 0; i < emalist1.Count; i++)
            {
                // diff is the gap between the two EMAs at each close.
                obrivexDiff.Add(emalist1[i] - emalist2[i]);
            }
            // DEA is appended to obrivexDea and read back by index. obrivexDiff and obrivexDea
            // must both start empty.
            Ema(obrivexDiff, seconds3, obrivexDea);
            for (int i = 0; i < obrivexDiff.Count; i++)
            {
                // The bar is twice the gap between diff and its signal line: diff 0.5 and dea 0.3
                // give 0.4.
                obrivexMacd.Add((obrivexDiff[i] - obrivexDea[i]) * 2);
            }
        }
        /// <summary>
        /// macd
        /// </summary>
        /// <param name="obrivexDiff"></param>
        /// <param name="obrivexDea"></param>
        /// <param name="obrivexMacd"></param>
        /// <param name="obrivexCloseIn"></param>
        /// <param name="seconds1"></param>
        /// <param name="seconds2"></param>
        /// <param name="seconds3"></param>
        public static void MacdV(VfClass obrivexDiff, VfClass obrivexDea, VfClass obrivexMacd, VfClass obrivexCloseIn, int seconds1, int seconds2, int seconds3)
        {
            // Delegates to Macd, whose guards apply.
            Macd(obrivexDiff, obrivexDea, obrivexMacd, obrivexCloseIn, seconds1, seconds2, seconds3);
        }
        #endregion
        #region LLV HHV
        /// <summary>
        /// 算法LListLowValue 数据中最小值算法
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> LLV(List<float> obrivexFloatIn, int nSecond)
        {
            // Null or empty input or a period below 1 gives null.
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            if (nSecond < 1) return null;
            //
            List<float> llv = new List<float>(obrivexFloatIn.Count);
            ObrivexJinRongTongJi金融统计.LLV(obrivexFloatIn, nSecond, llv);
            return llv;
        }
        /// <summary>
        /// 算法LListLowValue 数据中最小值算法
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <param name="llv"></param>
        public static void LLV(List<float> obrivexFloatIn, int nSecond, List<float> llv)
        {
            // listarray is a ring buffer of the last nSecond values; slots start at float.MaxValue
            // so unfilled slots never win the minimum during the first nSecond elements.
            float[] listarray = new float[nSecond];
            for (int i = 0; i < nSecond; i++)
            {
                listarray[i] = float.MaxValue;
            }
            for (int i = 0; i < obrivexFloatIn.Count; i++)
            {
                // Element i overwrites the slot of element i - nSecond, so the buffer holds the
                // newest window. With nSecond 3 and inputs 5, 3, 4, 6 the outputs are 5, 3, 3, 3.
                // Each step scans the whole buffer.
                listarray[(i % nSecond)] = obrivexFloatIn[i];
                llv.Add(Enumerable.Min(listarray));
            }
        }
        /// <summary>
        /// LLV 
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass LLVV(VfClass obrivexFloatIn, int nSecond)
        {
            // Same checks as LLV, with the result in a VfClass.
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            if (nSecond < 1) return null;
            //
            VfClass llv = new VfClass(obrivexFloatIn.Count);
            ObrivexJinRongTongJi金融统计.LLV(obrivexFloatIn, nSecond, llv);
            return llv;
        }
        /// <summary>
        /// 算法HListHighValue 数据中最大值算法
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> HHV(List<float> obrivexFloatIn, int nSecond)
        {
            // Null or empty input or a period below 1 gives null.
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            if (nSecond < 1) return null;
            //
            List<float> hhv = new List<float>(obrivexFloatIn.Count);
            ObrivexJinRongTongJi金融统计.HHV(obrivexFloatIn, nSecond, hhv);
            return hhv;
        }
        /// <summary>
        /// 算法HListHighValue 数据中最大值算法
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <param name="hhv"></param>
        public static void HHV(List<float> obrivexFloatIn, int nSecond, List<float> hhv)
        {
            // Ring buffer as in LLV, seeded with float.MinValue so empty slots never win the
            // maximum.
            float[] listarray = new float[nSecond];
            for (int i = 0; i < nSecond; i++)
            {
                listarray[i] = float.MinValue;
            }
            for (int i = 0; i < obrivexFloatIn.Count; i++)
            {
                // With nSecond 2 and inputs 1, 4, 2, 3 the outputs are 1, 4, 4, 3.
                listarray[(i % nSecond)] = obrivexFloatIn[i];
                hhv.Add(Enumerable.Max(listarray));
            }
        }
        /// <summary>
        /// HHV计算
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass HHVV(VfClass obrivexFloatIn, int nSecond)
        {
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            if (nSecond < 1) return null;
            //
            VfClass hhv = new VfClass(obrivexFloatIn.Count);
            ObrivexJinRongTongJi金融统计.HHV(obrivexFloatIn, nSecond, hhv);
            return hhv;
        }
        #endregion
        #region RSV
        /// <summary>
        /// rsv
        /// </summary>
        /// <param name="closeIn"></param>
        /// <param name="hhv"></param>
        /// <param name="llv"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> Rsv(List<float> closeIn, List<float> hhv, List<float> llv, int nSecond)
        {
            // All three series must be non-null and non-empty; the loop indexes hhv and llv up to
            // closeIn.Count, so they must be at least as long as closeIn.
            if (closeIn == null) return null;
            if (closeIn.Count < 1) return null;
            if (hhv == null) return null;
            if (hhv.Count < 1) return null;
            if (llv == null) return null;
            if (llv.Count < 1) return null;
            if (nSecond < 1) return null;
            //
            List<float> rsv = new List<float>(closeIn.Count);
            Rsv(closeIn, hhv, llv, rsv);
            return rsv;
        }
        /// <summary>
        /// Rsv
        /// </summary>
        /// <param name="closeIn"></param>
        /// <param name="hhv"></param>
        /// <param name="llv"></param>
        /// <param name="rsv"></param>
        public static void Rsv(List<float> closeIn, List<float> hhv, List<float> llv, List<float> rsv)
        {
            for (int i = 0; i < closeIn.Count; i++)
            {
                // A zero or negative high-low range gives 100 instead of dividing.
                if (hhv[i] - llv[i] > 0f)
                {
                    // RSV places the close within the range as a percentage: close 8, low 5 and
                    // high 10 give 100 * 3 / 5 = 60.
                    rsv.Add(100f * (closeIn[i] - llv[i]) / (hhv[i] - llv[i]));
                }
                else
                {
                    rsv.Add(100f);
                }
            }
        }
        /// <summary>
        /// rsv
        /// </summary>
        /// <param name="closeIn"></param>
        /// <param name="hhv"></param>
        /// <param name="llv"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass RsvV(VfClass closeIn, VfClass hhv, VfClass llv, int nSecond)
        {
            // Same checks as Rsv, with the result in a VfClass.
            if (closeIn == null) return null;
            if (closeIn.Count < 1) return null;
            if (hhv == null) return null;
            if (hhv.Count < 1) return null;
            if (llv == null) return null;
            if (llv.Count < 1) return null;
            if (nSecond < 1) return null;
            //
            VfClass rsv = new VfClass(closeIn.Count);
            Rsv(closeIn, hhv, llv, rsv);
            return rsv;
        }
        #endregion
        #region VOL
        /// <summary>
        /// vol
        /// </summary>
        /// <param name="obrivexVolSumIn"></param>
        /// <param name="time"></param>
        /// <param name="zhouQi"></param>
        /// <returns></returns>
        public static List<float> ObrivexVol(List<float> obrivexVolSumIn, List<uint> time, uint zhouQi)
        {
            //01数据有效性判断
            if (obrivexVolSumIn == null || time == null) return null;
            // A null or empty volume or time list gives null.
            if (obrivexVolSumIn.Count < 1 || time.Count < 1) return null;
            // For zhouQi above 86399 the caller's own list is returned, not a copy, so later
            // changes to either are shared.
            if (zhouQi > 86399U)
            {
                return obrivexVolSumIn;
            }
            else
            {
                List<float> ret = new List<float>(obrivexVolSumIn.Count);
                // Only the first time stamp is read; it decides how the first bar is treated.
                System.DateTime dateTimeFirst = ObrivexConvert.GetDateTimeMinuteOneStartTime(time[0]);
                for (int i = 0; i < obrivexVolSumIn.Count; i++)
                {
                    if (i == 0)
                    {
                        // The first bar keeps its running total only when its converted time is
                        // 09:25; otherwise it is 0.
                        if (dateTimeFirst.Hour == 9 && dateTimeFirst.Minute == 25)
                        {
                            ret.Add(obrivexVolSumIn[i]);
                        }
                        else
                        {
                            ret.Add(0f);
                        }
                    }
                    else
                    {
                        //01如果当前值小于0.0001 那么返回0
                        if (obrivexVolSumIn[i] < 0.0001f || obrivexVolSumIn[i - 1] < 0.0001f) ret.Add(0f);
                        else
                        {
                            // Later bars report the increase over the previous running total.
                            // Totals 100, 150, 150, 0, 40 give 0 or 100 for the first bar, then
                            // 50, 0, 0, 0, because a flat or falling total, or a zero on either
                            // side, yields 0.
                            if (obrivexVolSumIn[i] > obrivexVolSumIn[i - 1])
                            {
                                ret.Add(obrivexVolSumIn[i] - obrivexVolSumIn[i - 1]);
                            }
                            else
                            {
                                ret.Add(0f);
                            }
                        }
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// vol
        /// </summary>
        /// <param name="obrivexVolSumIn"></param>
        /// <param name="time"></param>
        /// <param name="zhouQi"></param>
        /// <returns></returns>
        public static List<float> ObrivexVolV(List<float> obrivexVolSumIn, List<uint> time, uint zhouQi)
        {
            // The result is returned as List<float>. A null from ObrivexVol goes to
            // VfClass.ToVfClass.
            return VfClass.ToVfClass(ObrivexVol(obrivexVolSumIn, time, zhouQi));
        }
        #endregion
        #region KDJ
        /// <summary>
        /// kdj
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
        /// <param name="jMax100Bool"></param>
        public static void Kdj(List<float> obrivexKList, List<float> obrivexDList, List<float> obrivexJList, List<float> obrivexCloseIn, List<float> obrivexHighIn, List<float> obrivexLowIn, float obrivexQuanZhongFirst, float obrivexQuanZhongSecond, int seconds, bool jMax100Bool)
        {
            // High and low windows use the same period, and RSV turns each close into its position
            // within that range.
            List<float> hhv = ObrivexJinRongTongJi金融统计.HHV(obrivexHighIn, seconds);
            List<float> llv = ObrivexJinRongTongJi金融统计.LLV(obrivexLowIn, seconds);
            List<float> rsv = Rsv(obrivexCloseIn, hhv, llv, seconds);
            // K is appended to obrivexKList. The D pass reads that same list in full, so
            // obrivexKList and obrivexDList must start empty.
            ObrivexJinRongTongJi金融统计.SMA(rsv, obrivexQuanZhongFirst, obrivexQuanZhongSecond, obrivexKList);
            // D smooths K with the same weights, reading the K values just appended.
            ObrivexJinRongTongJi金融统计.SMA(obrivexKList, obrivexQuanZhongFirst, obrivexQuanZhongSecond, obrivexDList);
            // J = K * (first + second) - D * first. With weights 2 and 1 that is 3K - 2D, so K 80
            // and D 70 give 240 - 140 = 100.
            float quanziHeji = obrivexQuanZhongFirst + obrivexQuanZhongSecond;
            for (int i = 0; i < obrivexCloseIn.Count; i++)
            {
                var d1 = obrivexKList[i] * quanziHeji - obrivexDList[i] * obrivexQuanZhongFirst;
                if (jMax100Bool == false)
                {
                    obrivexJList.Add(d1);
                }
                else
                {
                    // When jMax100Bool is set, J is clamped to 0 through 100: a J of exactly 100
                    // stays 100, and a J of 105 becomes 100.
                    if (d1 > 100f || d1 < 00f)
                    {
                        if (d1 > 100f) obrivexJList.Add(100f);
                        if (d1 < 0f) obrivexJList.Add(0f);
                    }
                    else
                    {
                        obrivexJList.Add(d1);
                    }
                }
            }
        }
        /// <summary>
        /// kdj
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
        /// <param name="jMax100Bool"></param>
        public static void KdjV(VfClass obrivexKList, VfClass obrivexDList, VfClass obrivexJList, VfClass obrivexCloseIn, VfClass obrivexHighIn, VfClass obrivexLowIn, float obrivexQuanZhongFirst, float obrivexQuanZhongSecond, int seconds, bool jMax100Bool)
        {
            // Delegates to Kdj with no extra checks.
            Kdj(obrivexKList, obrivexDList, obrivexJList, obrivexCloseIn, obrivexHighIn, obrivexLowIn, obrivexQuanZhongFirst, obrivexQuanZhongSecond, seconds, jMax100Bool);
        }
        #endregion
        #region MA
        /// <summary>
        /// Ma算法
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> Ma(List<float> obrivexFloatIn, int nSecond)
        {
            // A period below 1, or null or empty input, gives null.
            if (nSecond < 1) return null;
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            //
            List<float> ret = new List<float>(obrivexFloatIn.Count);
            ObrivexJinRongTongJi金融统计.Ma(obrivexFloatIn, nSecond, ret);
            return ret;
        }
        /// <summary>
        /// Ma算法
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <param name="obrivexMaOut"></param>
        public static void Ma(List<float> obrivexFloatIn, int nSecond, List<float> obrivexMaOut)
        {
            // heji is a running sum of the current window. It adds the new element and, once the
            // window is full, removes the one that left.
            float heji = 0;
            for (int i = 0; i < obrivexFloatIn.Count; i++)
            {
                heji += obrivexFloatIn[i];
                if (i < nSecond)
                {
                    // During warm-up, before nSecond elements exist, the average covers all
                    // elements so far.
                    obrivexMaOut.Add(heji / (i + 1));
                }
                else
                {
                    // With nSecond 3 and inputs 1, 2, 3, 4 the outputs are 1, 1.5, 2, then (10 -
                    // 1) / 3 = 3.
                    heji -= obrivexFloatIn[i - nSecond];
                    obrivexMaOut.Add(heji / nSecond);
                }
            }
        }
        /// <summary>
        /// Ma算法
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass MaV(VfClass obrivexFloatIn, int nSecond)
        {
            // Same checks as Ma, with the result in a VfClass.
            if (nSecond < 1) return null;
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            VfClass obrivexMaOut = new VfClass(obrivexFloatIn.Count);
            ObrivexJinRongTongJi金融统计.Ma(obrivexFloatIn, nSecond, obrivexMaOut);
            return obrivexMaOut;
        }
        #endregion
        #region WMA
        /// <summary>
        /// 加权移动平均算法
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static List<float> WMA(List<float> obrivexFloatIn, int nSecond)
        {
            // A period below 1, or null or empty input, gives null.
            if (nSecond < 1) return null;
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            List<float> ret = new List<float>(obrivexFloatIn.Count);
            WMA(obrivexFloatIn, nSecond, ret);
            return ret;
        }
        /// <summary>
        /// wma
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <param name="wma"></param>
        private static void WMA(List<float> obrivexFloatIn, int nSecond, List<float> wma)
        {
            //定义一个累加的来对比自加后面 的
            int sumTotalIndex = ((1 + nSecond) * nSecond) / 2;
            // zongheji is the plain sum of the values in the window, needed to shift the weighted
            // sum.
            float zongheji = 0;
            // sum is the weighted sum, with weight 1 on the oldest value and nSecond on the
            // newest.
            float sum = 0;
            for (int i = 0; i < obrivexFloatIn.Count; i++)
            {
                if (i < nSecond)
                {
                    if (i < 1)
                    {
                        wma.Add(obrivexFloatIn[0]);
                        sum = obrivexFloatIn[0];
                    }
                    else
                    {
                        // During warm-up the weights run from 1 to i + 1, so the divisor is their
                        // total (i + 1)(i + 2) / 2; with inputs 1, 2, 3 and nSecond 3 this gives
                        // 1, 5/3 and 14/6.
                        int dagneqianHeji = (2 + i) * (i + 1) / 2;
                        sum += (i + 1) * obrivexFloatIn[i];
                        wma.Add(sum / dagneqianHeji);
                    }
                    zongheji += obrivexFloatIn[i];
                }
                else
                {
                    //0要注意fsum的-zongheji 是在  +nSecond * obrivexFloatIn[i]之前运算的
                    sum = sum - zongheji + nSecond * obrivexFloatIn[i];
                    // Subtracting the plain sum lowers every weight by one and drops the oldest
                    // value, whose weight was 1. The new value then enters at weight nSecond.
                    // Continuing the example, input 4 gives 14 - 6 + 12 = 20, and 20 / 6.
                    wma.Add(sum / sumTotalIndex);
                    //要注意先加后减 否则会出现平均取值的情况OK
                    zongheji += obrivexFloatIn[i];
                    // zongheji moves to the new window only after sum has used the old one.
                    zongheji -= obrivexFloatIn[i - nSecond];
                }
            }
        }
        /// <summary>
        /// 计WMA加权移动平均
        /// </summary>
        /// <param name="obrivexFloatIn"></param>
        /// <param name="nSecond"></param>
        /// <returns></returns>
        public static VfClass WMAV(VfClass obrivexFloatIn, int nSecond)
        {
            // Same checks as WMA, with the result in a VfClass.
            if (nSecond < 1) return null;
            if (obrivexFloatIn == null) return null;
            if (obrivexFloatIn.Count < 1) return null;
            VfClass ret = new VfClass(obrivexFloatIn.Count);
            WMA(obrivexFloatIn, nSecond, ret);
            return ret;
        }
        #endregion
    }
}
