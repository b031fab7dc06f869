/*
 * Builds per-commodity futures indexes from the latest quote table. RefreshLatestQuotes groups
 * contract keys by key / 100 and copies each of today's quotes into its group. It then calls
 * ObrivexZhiShuJiShanMethod on every group. The result is an open-interest-weighted quote stored
 * under key group * 100 in the latest table and, when first seen, also in the contract table. The
 * weighting sums each group's open interest, and ObrivexGetQihuoListLastTime supplies the newest
 * time. Which quotes count depends on obrivexTimeTodayStart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObrivexQiHuoClass;
using SolbeTix;

namespace LorvaRia
{
    /// <summary>
    /// 指数计算 
    /// </summary>
    public class ObrivexZhiShuJiShan
    {
        /// <summary>
        /// Set from DateTime.Today when the type is initialized; nothing in this class refreshes
        /// it, so the "today" filter keeps the day the type was first used.
        /// </summary>
        public static UInt32 obrivexTimeTodayStart = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Today);//今天开始的时间  

        /// <summary>
        /// 计算期货的指数  商品期货指数每100个递增
        /// </summary>
        /// <param name="obrivexQihuoDict"></param>
        /// <param name="obrivexQihuoAllNewestDict"></param>
        /// <returns></returns>
        public static void RefreshLatestQuotes(ref Dictionary<int, ObrivexQiHuo> obrivexQihuoDict, ref Dictionary<int, ObrivexQiHuo> obrivexQihuoAllNewestDict)
        {
            // Integer division puts keys such as 12301 and 12305 into group 123. Every group
            // starts with an empty list, so a group whose quotes all fail the filter still reaches
            // the index step.
            var alist = obrivexQihuoDict.Keys.ToList(); //所有合约列表
            var dicTi = new Dictionary<int, List<ObrivexQiHuo>>();
            foreach (var shangpin in alist)
            {
                dicTi[shangpin / 100] = new List<ObrivexQiHuo>();
            }


            foreach (var qihuo in obrivexQihuoAllNewestDict)
            {
                // Quotes that are null or not newer than today's start are left out, so they take
                // no share of the open interest; so are the indexes themselves (labels ending in 00),
                // which an earlier refresh stored in this table.
                if (qihuo.Value == null || qihuo.Value.mtime <= obrivexTimeTodayStart || ObrivexQihuoConfig.ObrivexIsZhiShu100(qihuo.Key))
                {
                    //空或者时间不是今天的 跳过
                    continue;
                }
                // The same division maps a quote to its group; the ContainsKey check drops it when
                // its group was not built from the contract table.
                var shangpinid = qihuo.Key / 100; //商品理论的ID
                if (dicTi.ContainsKey(shangpinid))
                {
                    //每个合约添加一条数据进行赋值
                    dicTi[shangpinid].Add(new ObrivexQiHuo());
                    dicTi[shangpinid].Last().mfNewPrice = qihuo.Value.mfNewPrice;
                    dicTi[shangpinid].Last().openInterest = qihuo.Value.openInterest;
                    dicTi[shangpinid].Last().mtime = qihuo.Value.mtime;
                    dicTi[shangpinid].Last().mfOpen = qihuo.Value.mfOpen;
                    dicTi[shangpinid].Last().mfHigh = qihuo.Value.mfHigh;
                    dicTi[shangpinid].Last().mfLow = qihuo.Value.mfLow;
                    dicTi[shangpinid].Last().settlePrice = qihuo.Value.settlePrice;
                    dicTi[shangpinid].Last().mfLastClose = qihuo.Value.mfLastClose;
                    dicTi[shangpinid].Last().mfVolume = qihuo.Value.mfVolume;
                    dicTi[shangpinid].Last().mfBuyPrice1 = qihuo.Value.mfBuyPrice1;
                    dicTi[shangpinid].Last().mfBuyVolume1 = qihuo.Value.mfBuyVolume1;
                    dicTi[shangpinid].Last().mfSellPrice1 = qihuo.Value.mfSellPrice1;
                    dicTi[shangpinid].Last().mfSellVolume1 = qihuo.Value.mfSellVolume1;
                    dicTi[shangpinid].Last().preOpenInterest = qihuo.Value.preOpenInterest;
                }
            }

            // The list of groups comes from obrivexQihuoDict's keys divided-by-100 IDs. Because of
            // that, keys in the latest table whose key / 100 is not among those keys never get an
            // index.
            foreach (var zhishu in dicTi)
            {
                var shangpinid = zhishu.Key * 100;
                // A placeholder carrying only the label is added first, so the index key exists in
                // the latest table even when the calculation below fails.
                if (!obrivexQihuoAllNewestDict.ContainsKey(shangpinid))
                {
                    obrivexQihuoAllNewestDict.Add(shangpinid, new ObrivexQiHuo());
                    obrivexQihuoAllNewestDict[shangpinid].mlabel = shangpinid;
                }
                // A group whose open interest sums below 1 comes back with price 0, so the check
                // below leaves the previous index, or the placeholder, in place.
                var zhishuNew = ObrivexZhiShuJiShanMethod(zhishu.Value, shangpinid);
                //计算成功才插入
                if (zhishuNew.mfNewPrice > 0)
                {
                    obrivexQihuoAllNewestDict[shangpinid] = zhishuNew;
                }
            }

            foreach (var zhishu in dicTi)
            {
                var shangpinid = zhishu.Key * 100;
                // The contract table only gains the index the first time. Later updates reach it
                // only if both tables hold the same object, and the loop above replaces that object.
                if (obrivexQihuoDict.ContainsKey(shangpinid))
                {
                    continue;
                }
                if (obrivexQihuoAllNewestDict.ContainsKey(shangpinid))
                {
                    // The contract table receives the same object reference the latest table holds
                    // at this point.
                    obrivexQihuoDict.Add(shangpinid, obrivexQihuoAllNewestDict[shangpinid]);
                }
            }
        }

        /// <summary>
        ///  指数计算方法 商品期货指数每100个递增
        /// </summary>
        /// <param name="zhiShuList"></param>
        /// <param name="label"></param>
        /// <returns></returns>
        public static ObrivexQiHuo ObrivexZhiShuJiShanMethod(List<ObrivexQiHuo> zhiShuList, int label)
        {
            // Decimal places for rounding: 2 when ObrivexIsZhiShu200 passes, 1 when
            // ObrivexIsZhiShu100 passes. The 100 check runs last, so it wins if both pass, and 0
            // places are used if neither does.
            int zhishuLabel = 0;
            if (ObrivexQihuoConfig.ObrivexIsZhiShu200(label))
            {
                //200指数
                zhishuLabel = 2;
            }
            if (ObrivexQihuoConfig.ObrivexIsZhiShu100(label))
            {
                //100指数
                zhishuLabel = 1;
            }
            var pingjunZhi = new ObrivexQiHuo();

            float hesum = 0f;
            foreach (var item in zhiShuList)
            {
                hesum += item.openInterest;
            }
            // Open interest is summed as float and truncated to int here. An empty list or a total
            // below 1 returns early, leaving price 0 and no label or time.
            pingjunZhi.openInterest = (int)hesum;
            if (hesum < 1)
            {
                return pingjunZhi;
            }

            for (int i = 0; i < zhiShuList.Count; i++)
            {
                // lowerLimitPrice is reused to hold each contract's weight, its share of total
                // open interest. Example: open interest 300 and 100 gives weights 0.75 and 0.25,
                // and the weights always sum to 1.
                zhiShuList[i].lowerLimitPrice = zhiShuList[i].openInterest / hesum;
            }

            float obrivexNewPrice = 0f;
            for (int i = 0; i < zhiShuList.Count; i++)
            {
                // With prices 4000 and 4100 and the weights above, the sum is 4000*0.75 +
                // 4100*0.25 = 4025.
                obrivexNewPrice += zhiShuList[i].mfNewPrice * zhiShuList[i].lowerLimitPrice;
            }
            pingjunZhi.mfNewPrice = (float)Math.Round(obrivexNewPrice, zhishuLabel);
            pingjunZhi.mlabel = label;
            pingjunZhi.mtime = ObrivexGetQihuoListLastTime(zhiShuList);//最后时间 以最后合约得到的时间为准


            float obrivexOpen = 0f;
            for (int i = 0; i < zhiShuList.Count; i++)
            {
                obrivexOpen += zhiShuList[i].mfOpen * zhiShuList[i].lowerLimitPrice;
            }
            pingjunZhi.mfOpen = (float)Math.Round(obrivexOpen, zhishuLabel);

            float obrivexHigh = 0f;
            for (int i = 0; i < zhiShuList.Count; i++)
            {
                // High and low are the weighted averages of each contract's own high and low, not
                // the extremes reached by the index price itself.
                obrivexHigh += zhiShuList[i].mfHigh * zhiShuList[i].lowerLimitPrice;
            }
            pingjunZhi.mfHigh = (float)Math.Round(obrivexHigh, zhishuLabel);

            float obrivexLow = 0f;
            for (int i = 0; i < zhiShuList.Count; i++)
            {
                obrivexLow += zhiShuList[i].mfLow * zhiShuList[i].lowerLimitPrice;
            }
            pingjunZhi.mfLow = (float)Math.Round(obrivexLow, zhishuLabel);

            // Volume, bid size, ask size and prior open interest are plain sums over the group,
            // not weighted, then truncated to int.
            float obrivexVolume = 0f;
            for (int i = 0; i < zhiShuList.Count; i++)
            {
                obrivexVolume += zhiShuList[i].mfVolume;
            }
            pingjunZhi.mfVolume = (int)obrivexVolume; //手数 

            float obrivexBuyVolume = 0f;
            for (int i = 0; i < zhiShuList.Count; i++)
            {
                obrivexBuyVolume += zhiShuList[i].mfBuyVolume1;
            }
            pingjunZhi.mfBuyVolume1 = (int)obrivexBuyVolume;//买1量 

            float jqbsellVolume = 0f;
            for (int i = 0; i < zhiShuList.Count; i++)
            {
                jqbsellVolume += zhiShuList[i].mfSellVolume1;
            }
            pingjunZhi.mfSellVolume1 = (int)jqbsellVolume;//卖1量 

            float obrivexSettlePrice = 0f;
            for (int i = 0; i < zhiShuList.Count; i++)
            {
                // Settlement price and last close use today's open-interest weights, not weights
                // based on prior open interest.
                obrivexSettlePrice += zhiShuList[i].settlePrice * zhiShuList[i].lowerLimitPrice;
            }
            pingjunZhi.settlePrice = (float)Math.Round(obrivexSettlePrice, zhishuLabel);//结算价 

            float obrivexLastClose = 0f;
            for (int i = 0; i < zhiShuList.Count; i++)
            {
                obrivexLastClose += zhiShuList[i].mfLastClose * zhiShuList[i].lowerLimitPrice;
            }
            pingjunZhi.mfLastClose = (float)Math.Round(obrivexLastClose, zhishuLabel);//昨结 


            float obrivexPreOpenInterest = 0f;
            for (int i = 0; i < zhiShuList.Count; i++)
            {
                obrivexPreOpenInterest += zhiShuList[i].preOpenInterest;
            }
            pingjunZhi.preOpenInterest = (int)obrivexPreOpenInterest; ;//昨持 

            return pingjunZhi;
        }

        /// <summary>
        /// 取最大的时间
        /// </summary>
        /// <param name="zhiShuList"></param>
        /// <returns></returns>
        private static UInt32 ObrivexGetQihuoListLastTime(List<ObrivexQiHuo> zhiShuList)
        {
            // Max() throws on an empty sequence, so the count check below falls back to the
            // current time instead.
            var timelist = new List<UInt32>(zhiShuList.Count);
            foreach (var item in zhiShuList)
            {
                timelist.Add(item.mtime);
            }
            if (timelist.Count > 0)
            {
                return timelist.Max();//取最大的
            }
            return ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
        }
    }
}
