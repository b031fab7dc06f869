/*
 * Turns per-bar trade condition lists into display data: for each of count bars, it yields a
 * marker number, a Chinese label and a signal type. The boolean lists and the type list are first
 * front-padded to count so that all line up, with the newest bar at the end. Each bar then takes
 * the value of the last condition that holds, in a fixed priority order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EldeLio
{
    /// <summary>
    /// Declaration order gives BK = 1 through SKS = 10 and CloseAll = 11, matching the marker
    /// numbers set below; No is 0, while the marker for no signal is -1.
    /// </summary>
    public enum ObrivexXinHaoType
    {
        No, BK, SK, BP, SP, BPK, SPK, BKA, BKS, SKA, SKS, CloseAll
    }
    public class TradeXinHao
    {
        /// <summary>
        /// 显示交易信号
        /// </summary>
        /// <param name="conditionBK"></param>
        /// <param name="conditionSK"></param>
        /// <param name="conditionBP"></param>
        /// <param name="conditionSP"></param>
        /// <param name="conditionBPK"></param>
        /// <param name="conditionSPK"></param>
        /// <param name="conditionBKA"></param>
        /// <param name="conditionBKS"></param>
        /// <param name="conditionSKA"></param>
        /// <param name="conditionSKS"></param>
        /// <param name="count"></param>
        /// <param name="chuiZhiListOut"></param>
        /// <param name="textBlockListOut"></param>
        /// <param name="obrivexXingHaoTypeList"></param>
        public static void TradeXinHaoShow(ref List<bool> conditionBK, ref List<bool> conditionSK, ref List<bool> conditionBP, ref List<bool> conditionSP, ref List<bool> conditionBPK, ref List<bool> conditionSPK, ref List<bool> conditionCloseAll,
            ref List<bool> conditionBKA, ref List<bool> conditionBKS, ref List<bool> conditionSKA, ref List<bool> conditionSKS,
            int count, ref List<float> chuiZhiListOut, ref List<string> textBlockListOut, ref List<ObrivexXinHaoType> obrivexXingHaoTypeList)
        {
            // Padding must run first, or indexing shorter lists by i up to count would throw
            // ArgumentOutOfRangeException.
            ObrivexXinHaoJiaoZhen(ref conditionBK, ref conditionSK, ref conditionBP, ref conditionSP, ref conditionBPK, ref conditionSPK,ref  conditionCloseAll, ref conditionBKA, ref conditionBKS, ref conditionSKA, ref conditionSKS, count, ref obrivexXingHaoTypeList);
            // The loop length is count, not the lists' lengths.
            for (int i = 0; i < count; i++)
            {
                // This assumes chuiZhiListOut and textBlockListOut start empty, because only then
                // is index i the element just added. A value of -1 and "" mean no signal.
                chuiZhiListOut.Add(-1f);
                textBlockListOut.Add("");
                // The checks overwrite one another, so the last true condition wins; for example,
                // BP and BK both true gives 1f, 买开 and BK. The order is BP, SP, BK, SK, BPK, SPK,
                // CloseAll, BKA, BKS, SKA, SKS.
                if (conditionBP[i])
                {
                    chuiZhiListOut[i] = 3f;
                    textBlockListOut[i] = "买平";
                    // The type list is padded, not appended, so bars with no true condition keep
                    // their existing entry (No for padded ones).
                    obrivexXingHaoTypeList[i] = ObrivexXinHaoType.BP;
                }
                if (conditionSP[i])
                {
                    chuiZhiListOut[i] = 4f;
                    textBlockListOut[i] = "卖平";
                    obrivexXingHaoTypeList[i] = ObrivexXinHaoType.SP;
                }
                if (conditionBK[i])
                {
                    chuiZhiListOut[i] = 1f;
                    textBlockListOut[i] = "买开";
                    obrivexXingHaoTypeList[i] = ObrivexXinHaoType.BK;
                }
                if (conditionSK[i])
                {
                    chuiZhiListOut[i] = 2f;
                    textBlockListOut[i] = "卖开";
                    obrivexXingHaoTypeList[i] = ObrivexXinHaoType.SK;
                }
                if (conditionBPK[i])
                {
                    chuiZhiListOut[i] = 5f;
                    textBlockListOut[i] = "买平开";
                    obrivexXingHaoTypeList[i] = ObrivexXinHaoType.BPK;
                }
                if (conditionSPK[i])
                {
                    chuiZhiListOut[i] = 6f;
                    textBlockListOut[i] = "卖平开";
                    obrivexXingHaoTypeList[i] = ObrivexXinHaoType.SPK;
                }
                // CloseAll (11) is overridden by any of BKA, BKS, SKA or SKS on the same bar.
                if (conditionCloseAll[i])
                {
                    chuiZhiListOut[i] = 11f;
                    textBlockListOut[i] = "清仓";
                    obrivexXingHaoTypeList[i] = ObrivexXinHaoType.CloseAll;
                }
                if (conditionBKA[i])
                {
                    chuiZhiListOut[i] = 7f;
                    textBlockListOut[i] = "买开加仓";
                    obrivexXingHaoTypeList[i] = ObrivexXinHaoType.BKA;
                }
                if (conditionBKS[i])
                {
                    chuiZhiListOut[i] = 8f;
                    textBlockListOut[i] = "买开减仓";
                    obrivexXingHaoTypeList[i] = ObrivexXinHaoType.BKS;
                }
                if (conditionSKA[i])
                {
                    chuiZhiListOut[i] = 9f;
                    textBlockListOut[i] = "卖开加仓";
                    obrivexXingHaoTypeList[i] = ObrivexXinHaoType.SKA;
                }
                if (conditionSKS[i])
                {
                    chuiZhiListOut[i] = 10f;
                    textBlockListOut[i] = "卖开减仓";
                    obrivexXingHaoTypeList[i] = ObrivexXinHaoType.SKS;
                }
            }
        }
        /// <summary>
        /// 交真
        /// </summary>
        /// <param name="conditionBK"></param>
        /// <param name="conditionSK"></param>
        /// <param name="conditionBP"></param>
        /// <param name="conditionSP"></param>
        /// <param name="conditionBPK"></param>
        /// <param name="conditionSPK"></param>
        /// <param name="count"></param>
        public static void ObrivexXinHaoJiaoZhen(ref List<bool> conditionBK, ref List<bool> conditionSK, ref List<bool> conditionBP, ref List<bool> conditionSP, ref List<bool> conditionBPK, ref List<bool> conditionSPK,ref  List<bool> conditionCloseAll,
            ref List<bool> conditionBKA, ref List<bool> conditionBKS, ref List<bool> conditionSKA, ref List<bool> conditionSKS,int count, ref List<ObrivexXinHaoType> obrivexXingHaoTypeList)
        {
            // Every list is padded independently to count; lists already at or above count are
            // left as they are.
            ObrivexXinHaoJiaoZhen(ref conditionBP, count);//买平
            ObrivexXinHaoJiaoZhen(ref conditionSP, count);//卖平
            ObrivexXinHaoJiaoZhen(ref conditionBK, count);//买开
            ObrivexXinHaoJiaoZhen(ref conditionSK, count);//卖开
            ObrivexXinHaoJiaoZhen(ref conditionBPK, count);
            ObrivexXinHaoJiaoZhen(ref conditionSPK, count);
            ObrivexXinHaoJiaoZhen(ref conditionCloseAll, count);
            ObrivexXinHaoJiaoZhen(ref conditionBKA, count);
            ObrivexXinHaoJiaoZhen(ref conditionBKS, count);
            ObrivexXinHaoJiaoZhen(ref conditionSKA, count);
            ObrivexXinHaoJiaoZhen(ref conditionSKS, count);
            // Type-list padding uses No, the counterpart of false in the boolean lists.
            ObrivexXinHaoJiaoZhen(ref obrivexXingHaoTypeList, count);
        }
        /// <summary>
        /// 统一笔数列表，把少的在开始位置填充
        /// </summary>
        /// <param name="xinHao">信号</param>
        /// <param name="count">数量</param>
        private static void ObrivexXinHaoJiaoZhen(ref List<bool> xinHao, int count)
        {
            // Lists longer than count are untouched; the main loop reads only their first count
            // items.
            if (xinHao.Count < count)
            {
                // Capacity is raised once so the inserts below do not trigger repeated regrowth;
                // it cannot fall below Count here, since Count < count holds.
                xinHao.Capacity = count;
                int add = count - xinHao.Count;
                // Inserting at 0 pushes existing items toward the end: count 5 with [T, F, T]
                // gives [F, F, T, F, T].
                for (int i = 0; i < add; i++)
                    xinHao.Insert(0, false);
            }
        }
        private static void ObrivexXinHaoJiaoZhen(ref List<ObrivexXinHaoType> obrivexXingHaoTypeList, int count)
        {
            // Applies the same front padding as the boolean overload, filling with
            // ObrivexXinHaoType.No.
            if (obrivexXingHaoTypeList.Count < count)
            {
                obrivexXingHaoTypeList.Capacity = count;
                int add = count - obrivexXingHaoTypeList.Count;
                for (int i = 0; i < add; i++)
                    obrivexXingHaoTypeList.Insert(0, ObrivexXinHaoType.No);
            }
        }
    }
}
