/*
 * Appends to jiaCha one difference per entry of timeList. Each difference is the close of the
 * labelMail bar minus the close of the labelFu bar, both taken from today's per-minute dictionary.
 * Where the labelFu bar is missing, the last known reference price stands in. Where the labelMail
 * bar is missing, 0 is appended and the reference resets to closeList at that index. Every pass
 * adds one entry, so jiaCha grows by exactly timeList.Count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

using EldeLio;
using SolbeTix;

namespace fenmemex
{
    public partial class BrineDorClass1
    {       
        /// <summary>
        /// 这个函数用来计算指数与主力合约差value
        /// </summary>
        /// <param name="closeList">指数的close, 用来镜像输出</param>
        /// <param name="timeList">计算基线的time时间轴</param>
        /// <param name="obrivexHistoryMinuteOneTodayDict">require,指数, 主力合约的今日行情dict, key指数label</param>
        /// <param name="jiaCha">require指数与行情差值</param>
        /// <param name="labelMail">require指数label</param>
        /// <param name="labelFu">require主力合约label</param>
        static void BuildPriceDiffResult(List<float> closeList, List<uint> timeList, Dictionary<int, List<ObrivexHistory>> obrivexHistoryMinuteOneTodayDict,
            List<float> jiaCha, int labelMail, int labelFu)
        {
            //--
            List<ObrivexHistory> xinForPanKouHistoryList = new List<ObrivexHistory>();                  //讯号专用盘口的时间轴
            // A label missing from the dictionary leaves an empty list, so every lookup for that
            // side misses.
            if (obrivexHistoryMinuteOneTodayDict.ContainsKey(labelMail)) xinForPanKouHistoryList = obrivexHistoryMinuteOneTodayDict[labelMail];
            List<ObrivexHistory> zhuForPanKouHistoryList = new List<ObrivexHistory>();                  //主力合约
            if (obrivexHistoryMinuteOneTodayDict.ContainsKey(labelFu)) zhuForPanKouHistoryList = obrivexHistoryMinuteOneTodayDict[labelFu];

            Dictionary<uint, ObrivexHistory> xinDict = ObrivexConvert.ObrivexHistoryListToDict(xinForPanKouHistoryList);       
            Dictionary<uint, ObrivexHistory> zhuDict = ObrivexConvert.ObrivexHistoryListToDict(zhuForPanKouHistoryList);            //主力行情DICT转换

            // last is the reference price used when a time has a labelMail bar but no labelFu bar.
            float last = 0;      //上一个close值
            for (int i = 0; i < timeList.Count; i++)  //计算指数与主力的差值
            {
                uint time = timeList[i];
                if (xinDict.ContainsKey(time))           //如果有数值, 则按照合约值计算
                {
                    // This first-entry case is decided by jiaCha's count, not by i, so a non-empty
                    // jiaCha passed in skips it.
                    if (jiaCha.Count < 1)
                    {
                        if (zhuDict.ContainsKey(time))   //如果主力合约有数值
                        {
                            jiaCha.Add(xinDict[time].mfClose - zhuDict[time].mfClose);  //xin为讯号专用, zhu为主力
                            last = zhuDict[time].mfClose;
                        }
                        else
                        {
                            jiaCha.Add(0);
                            // With no labelFu bar at the first entry, the difference is 0 and the
                            // labelMail close becomes the reference.
                            last = xinDict[time].mfClose;
                        }
                    }
                    else
                    {
                        if (zhuDict.ContainsKey(time))   //如果主力合约有数值
                        {
                            jiaCha.Add(xinDict[time].mfClose - zhuDict[time].mfClose);  //xin为讯号专用, zhu为主力
                            last = zhuDict[time].mfClose;
                        }
                        else
                        {
                            // Example: at t1, closes of 105 and 100 give 5 and set last to 100. At
                            // t2, a labelMail close of 107 with no labelFu bar gives 7.
                            jiaCha.Add(xinDict[time].mfClose - last);
                        }
                    }
                }
                else
                {
                    jiaCha.Add(0);
                    // If closeList is shorter than timeList, the reference falls back to 0.
                    if (closeList.Count > i) last = closeList[i]; else last = 0;    //用指数的close
                }
            }
        }
    }
}
