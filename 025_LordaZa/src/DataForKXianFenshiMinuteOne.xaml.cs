/*
 * Static helpers, plus one instance method, on the partial Window1 class that move and read a
 * chart's day position and derive start times, end times and per-day minute counts for minute and
 * day charts. The shared state is kShowLastWeiZiForBeforTodayIndexHelp, keyed by the chart label
 * string, which holds the current position as a DateTime. That position is matched against the
 * uint keys of the per-label day dictionaries: jqbHistoryDayOneDictForGuPiao when IsStNum is true,
 * otherwise jqbHistoryDayOneDictForQihuo. The stepping and close-price methods build on that
 * lookup. Times are uint second counts, so 43200 is twelve hours and 86400 one day. Most methods
 * catch exceptions, log them with DebugLog and return a fallback value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.ServiceModel;
using SolbeTix;


namespace LordaZa
{
    public partial class Window1 : LordaZa.CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback,  LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Finds the stored position among the ordered day keys and returns the next key, clamped
        /// to the last. With keys [a,b,c]: position b (index 1) gives c, and position c (index 2)
        /// gives 3 &gt; 2, so c again. A position not among the keys gives IndexOf -1, so the first
        /// key is returned. An empty key list makes Last() throw, which returns UintTimeMin.
        /// </summary>
        public static uint JqbGetTimeHouYiJiaoYiRMul(int label, string labelForTuXing)
        {
            try//生成 日k第一单元dict 时调用    //注意该函数使用条件 在kShowLastWeiZiForBeforTodayIndexHelp初始化后使用,在日k等非分时图单元中使用
            {
                if (JqbClientMethod.IsStNum(label) == true)
                {
                    List<UInt32> tempIuintList = jqbHistoryDayOneDictForGuPiao[label].Keys.ToList();
                    int indexLastWeiZhiOfDay = tempIuintList.IndexOf(KDataConvert.ConvertDateTimeToTimeMul(kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing]));

                    if (indexLastWeiZhiOfDay + 1 > tempIuintList.Count - 1)
                    {
                        return tempIuintList.Last();
                    }
                    else
                    {
                        return tempIuintList[indexLastWeiZhiOfDay + 1];
                    }
                }
                else
                {
                    List<UInt32> tempIuintList = jqbHistoryDayOneDictForQihuo[label].Keys.ToList();
                    int indexLastWeiZhiOfDay = tempIuintList.IndexOf(KDataConvert.ConvertDateTimeToTimeMul(kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing]));

                    if (indexLastWeiZhiOfDay + 1 > tempIuintList.Count - 1)
                    {
                        return tempIuintList.Last();
                    }
                    else
                    {
                        return tempIuintList[indexLastWeiZhiOfDay + 1];
                    }
                }
            }
            catch (Exception err)
            {
                KParameter.DebugLog(err.ToString());
            }

            return KParameter.UintTimeMin;
        }


        /// <summary>
        /// Same step-forward lookup as JqbGetTimeHouYiJiaoYiRMul, turned into a DateTime. A failed
        /// lookup yields the conversion of UintTimeMin.
        /// </summary>
        public static DateTime JqbGetDateTimeHouYiJiaoYiR(int label, string labelForTuXing)
        {
            return KDataConvert.ConvertTimeToDateTime(JqbGetTimeHouYiJiaoYiRMul(label, labelForTuXing));
        }

        /// <summary>
        /// Inverse of JqbGetTimeHouYiJiaoYiRMul. It writes the previous day key back into the
        /// shared position instead of returning the next one.
        /// </summary>
        public static void JqbKShowLastWeiZhiDowned(int label, string labelForTuXing)//将蜡烛图向前推一个交易日 每次  向前翻阅 交易日被调户
        {
            try
            {
                // Moves the stored position back by one day key in the day dictionary for the
                // label. At the first key the index becomes -1 and the
                // exception is logged, so the position is left as it was.
                List<UInt32> dayKeysTmp = JqbClientMethod.IsStNum(label) == true ? jqbHistoryDayOneDictForGuPiao[label].Keys.ToList() : jqbHistoryDayOneDictForQihuo[label].Keys.ToList();
                // A position that is not among the keys gives IndexOf -1, so the index is -2,
                // which throws and leaves the position unchanged.
                kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing] = KDataConvert.ConvertTimeToDateTime(dayKeysTmp[
                    dayKeysTmp.IndexOf(KDataConvert.ConvertDateTimeToTimeMul(kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing])) - 1]);
            }
            catch (Exception err)
            {
                KParameter.DebugLog(err.ToString());
            }
        }
        /// <summary>
        /// Reads the mtime of the latest quote for the label. The futures check runs after the
        /// stock check, so if both are true the futures time wins. If neither is true, or a
        /// dictionary key is missing, UintTimeMin is returned.
        /// </summary>
        public static UInt32 JqbGetLastTimeInAllNewestDictMul(int label)
        {
            UInt32 nowuint = KParameter.UintTimeMin;
            try
            {
                if (JqbClientMethod.IsStNum(label) == true)
                {
                    nowuint = KDataConvert.ConvertDateTimeToTimeMul(jqbReportStuctsAllNewestDictionary[label].mtime);
                }
                if (JqbClientMethod.IsQiHuo(label) == true)
                {
                    nowuint = KDataConvert.ConvertDateTimeToTimeMul(jqbQihuoAllNewestDict[label].mtime);
                }
            }
            catch (Exception err)
            {
                KParameter.DebugLog(err.ToString());
            }

            return nowuint;
        }

        /// <summary>
        /// Walks jiaoYiRList backwards from its last entry and counts the days that are not in the
        /// label's suspension list, until the needed day count is reached. It returns the day it
        /// stopped on.
        /// </summary>
        public static DateTime GetDateTimeForKXianMinuteOneStart(List<uint> jiaoYiRList, int label, string labelForTuXing, Dictionary<int, List<uint>> timeForTingPaiDict)
        {
            uint resTime = jiaoYiRList[jiaoYiRList.Count - 1];
            try
            {
                // The needed day count is the chart's unit count minus the reserve, divided by one
                // day's minutes plus one.
                int NeedShuliangTmp = kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu;
                //放大倍数
                NeedShuliangTmp = (int)FixFun.FixDoubleFun(NeedShuliangTmp / (countOfOneDayMinutesOne + 1d));
                int JishuTemp = 0;
                int xiangQianPianYi = 0;

                // The bound is Count-1-IndexOf(first suspension time), so resTime can reach back
                // only to the entry just after that time. If that time is not in the list, IndexOf
                // is -1 and the whole list can be walked. An empty suspension list makes First()
                // throw, and the last entry is returned.
                for (int jj = 0; jj < jiaoYiRList.Count - 1 - jiaoYiRList.IndexOf(timeForTingPaiDict[label].First()); ++jj)//优化，如果不需要向前两天，则会从最后一天休盘时间搜索起（将浪费很多cpu周期）
                {
                    if (JishuTemp < NeedShuliangTmp)//原程序需要 kshowdanyuanNum*countOfOneDayMinutesOne//满足需要的 单元数据量 时 停止计算
                    {
                        if (!timeForTingPaiDict[label].Contains(resTime))
                        {
                            ++JishuTemp;
                        }
                        // On the first pass the offset is 0, so resTime stays on the last entry,
                        // and each later pass moves back one entry. Trace with five unsuspended
                        // days d1..d5 and a need of 2. Pass 0 counts d5, which gives 1. Pass 1
                        // counts d5 again, which gives 2, and moves to d4. Pass 2 sees 2 is not
                        // less than 2 and returns d4.
                        resTime = jiaoYiRList[jiaoYiRList.Count - 1 + xiangQianPianYi];
                        --xiangQianPianYi;
                    }
                    else
                    {
                        return KDataConvert.ConvertTimeToDateTime(resTime);
                    }

                }

            }
            catch (Exception err)
            {
                KParameter.DebugLog(err.ToString());
            }


            return KDataConvert.ConvertTimeToDateTime(resTime);
        }


        /// <summary>
        /// Returns the latest quote's last close when no position is stored; otherwise the close of
        /// the day after the position. For futures, the settle price is used when it is above
        /// jqbYunXuWuCha, otherwise the close price. If anything throws, 0 is returned.
        /// </summary>
        private float JqbGetLastClosePriceMul(int label, string labelForTuXing)
        {
            float res = 0f;
            try
            {
                UInt32 nowuintTmp;

                if (JqbClientMethod.IsStNum(label) == true)
                {
                    // An empty-minimum position means no day has been selected yet. The price then
                    // comes from the live quote rather than from history.
                    if (kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing] == KParameter.dtEmptyTimeMin)
                    {
                        return jqbReportStuctsAllNewestDictionary[label].mfLastClose;
                    }

                    nowuintTmp = JqbGetTimeHouYiJiaoYiRMul(label, labelForTuXing);

                    // A history with one entry or none falls back to the live last close. A key
                    // that the step-forward lookup cannot find, such as UintTimeMin, throws and
                    // leads to the 0 fallback.
                    if (jqbHistoryDayOneDictForGuPiao[label].Count > 1)
                    {
                        return jqbHistoryDayOneDictForGuPiao[label][nowuintTmp].mfClose;
                    }
                    else
                    {
                        return jqbReportStuctsAllNewestDictionary[label].mfLastClose;
                    }
                }
                else
                {
                    if (kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing] == KParameter.dtEmptyTimeMin)
                    {
                        //=== = = = = = = = = = = = =  向前移动画蜡烛图的处理 = = = = = = = = = = = = = = = = = = = = =
                        return jqbQihuoAllNewestDict[label].mfLastClose;
                    }

                    nowuintTmp = JqbGetTimeHouYiJiaoYiRMul(label, labelForTuXing);

                    if (jqbHistoryDayOneDictForQihuo[label].Count > 1)
                    {
                        if (jqbHistoryDayOneDictForQihuo[label][nowuintTmp].settlePrice > jqbYunXuWuCha)
                        {
                            return jqbHistoryDayOneDictForQihuo[label][nowuintTmp].settlePrice;
                        }
                        else
                        {
                            return jqbHistoryDayOneDictForQihuo[label][nowuintTmp].closePrice;
                        }
                    }
                    else
                    {
                        return jqbQihuoAllNewestDict[label].mfLastClose;
                    }
                }
            }
            catch (Exception err)
            {
                KParameter.DebugLog(err.ToString());
            }

            return res;
        }

        /// <summary>
        /// Runs the same backward walk and day count as GetDateTimeForKXianMinuteOneStart, but
        /// gathers every day visited, newest first. With the trace used there (d1..d5, need 2) it
        /// returns [d5, d4], whose last element is the day that method returns. A non-positive need
        /// gives an empty list. An exception returns whatever was gathered so far.
        /// </summary>
        public static List<uint> GetTimeListForKXianMinuteOneStartMultDay(List<uint> jiaoYiRList, int label, string labelForTuXing, Dictionary<int, List<uint>> timeForTingPaiDict)
        {
            List<uint> resTimeList = new List<uint>();

            uint resTime = jiaoYiRList[jiaoYiRList.Count - 1];

            try
            {
                int NeedShuliangTmp = kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu;
                //放大倍数
                NeedShuliangTmp = (int)FixFun.FixDoubleFun(NeedShuliangTmp / (countOfOneDayMinutesOne + 1d));
                int JishuTemp = 0;
                int xiangQianPianYi = 0;

                for (int jj = 0; jj < jiaoYiRList.Count - 1 - jiaoYiRList.IndexOf(timeForTingPaiDict[label].First()); ++jj)//优化，如果不需要向前两天，则会从最后一天休盘时间搜索起（将浪费很多cpu周期）
                {
                    if (JishuTemp < NeedShuliangTmp)//原程序需要 kshowdanyuanNum*countOfOneDayMinutesOne//满足需要的 单元数据量 时 停止计算
                    {
                        if (!timeForTingPaiDict[label].Contains(resTime))
                        {
                            ++JishuTemp;
                        }
                        resTime = jiaoYiRList[jiaoYiRList.Count - 1 + xiangQianPianYi];
                        resTimeList.Add(resTime);
                        --xiangQianPianYi;
                    }
                    else
                    {
                        return resTimeList;
                    }
                }

            }
            catch (Exception err)
            {
                KParameter.DebugLog(err.ToString());
            }
            return resTimeList;
        }

        public static uint JqbGetTimeForYouXiaoJiaoYiRStart(int label, string labelForTuXing)//只有时点图 show bTuxingNew 时这真正返回 需要显示的时间
        {
            uint resTime = KParameter.UintTimeMin;
            try
            {
                // Starts from the shared position. It is shifted only for labels with night
                // sessions whose zone label is "China Standard Time".
                resTime = KDataConvert.ConvertDateTimeToTimeMul(kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing]);

                if (JqbClientMethod.HasNightKXian(label) && JqbClientMethod.GetKshowTimeShiQuLabel(label) == "China Standard Time")
                {
                    DateTime fff = DateTime.Now;

                    // The shift uses the machine's local clock. At hour 14 the result is position
                    // + 43200, and at hour 9 it is position - 43200.
                    if (fff.Hour > 11)
                    {
                        resTime += 43200;//12小时
                    }
                    else
                    {
                        resTime -= 43200;//12小时
                    }
                }
            }
            catch (Exception err)
            {
                KParameter.DebugLog(err.ToString());
            }
            return resTime;
        }


        /// <summary>
        /// Reads the string as an eight-digit integer: the first four digits are the year, the next
        /// two the month and the last two the day. The result is midnight of that date as a uint
        /// time. Non-numeric text or an impossible date throws, and nothing here catches it.
        /// </summary>
        public static uint JqbConvertStringToTimeForIbHistory(string strings, int label)//将ib日线字符串 转换为 统一格式
        {
            int tempPara = Convert.ToInt32(strings);
            int year = tempPara / 10000;
            int month = tempPara % 10000 / 100;
            int day = tempPara % 100;

            return KDataConvert.ConvertDateTimeToTimeMul(new DateTime(year, month, day));
        }

        /// <summary>
        /// Looks up the zone by the label's zone id on every call. An id unknown to the system
        /// throws TimeZoneNotFoundException.
        /// </summary>
        public static DateTime JqbGetDateTimeForOtherShiQu(uint time, int label)
        {
            //使用时区 得到时点图 [其他 时区 图形]的时点图
            DateTimeOffset dateTimeOffsetTmp = TimeZoneInfo.ConvertTime(KDataConvert.ConvertTimeToDateTime(time), TimeZoneInfo.FindSystemTimeZoneById(JqbClientMethod.GetKshowTimeShiQuLabel(label)));
            return dateTimeOffsetTmp.DateTime;
        }

        /// <summary>
        /// Overload for callers that already hold the TimeZoneInfo, which skips the lookup by id.
        /// </summary>
        public static DateTime JqbGetDateTimeForOtherShiQu(uint time, int label, TimeZoneInfo timeZoneInfo)
        {
            //使用时区 得到时点图 [其他 时区 图形]的时点图
            DateTimeOffset dateTimeOffsetTmp = TimeZoneInfo.ConvertTime(KDataConvert.ConvertTimeToDateTime(time), timeZoneInfo);
            return dateTimeOffsetTmp.DateTime;
        }

        /// <summary>
        /// Moves the time back twelve hours only when the chart's exchange-zone flag is set and the
        /// label's zone is "China Standard Time". A missing flag entry is logged and the time is
        /// returned unchanged.
        /// </summary>
        public static uint JqbGetTimeForXiaBiaoJiaoYiSuo(int label, string labelForTuXing, uint time)
        {
            try
            {
                if (jqbWaiPanTuXingShiQuJiaoYiSuo[labelForTuXing] == true)
                {
                    if (JqbClientMethod.GetKshowTimeShiQuLabel(label) == "China Standard Time")
                    {
                        time -= 43200;
                    }
                }
            }
            catch (Exception err)
            {
                KParameter.DebugLog(err.ToString());
            }

            return time;
        }
        /// <summary>
        /// Mirror of JqbGetTimeForXiaBiaoJiaoYiSuo under the same two conditions. It adds twelve
        /// hours, so applying both in turn restores the input.
        /// </summary>
        public static uint JqbGetTimeForXiaBiaoJiaoYiSuoDayXiuZheng(int label, string labelForTuXing, uint time)
        {
            try
            {
                if (jqbWaiPanTuXingShiQuJiaoYiSuo[labelForTuXing] == true)
                {
                    if (JqbClientMethod.GetKshowTimeShiQuLabel(label) == "China Standard Time")
                    {
                        time += 43200;
                    }
                }
            }
            catch (Exception err)
            {
                KParameter.DebugLog(err.ToString());
            }

            return time;
        }

        /// <summary>
        /// Adding one day and then subtracting one second gives the last second of the day that
        /// starts at dayStarttime, formatted by SimpleDateToString.
        /// </summary>
        public static string ConvertTimeToEndTimeOfOneDayForIb(UInt32 dayStarttime)
        {
            DateTime dayTime = KDataConvert.ConvertTimeToDateTime(dayStarttime);
            DateTime nextDayStartTime = dayTime.AddDays(1);
            return KParameter.SimpleDateToString(nextDayStartTime.AddSeconds(-1));
        }

        /// <summary>
        /// For "China Standard Time", after local hour 11 the end time is the day start plus the
        /// current local time of day. For example, at 14:05:00 it is start + 14*nSecondsPerHour +
        /// 300. Before noon it is start + 43199. Other zones always get start + 86399.
        /// </summary>
        public static UInt32 JqbGetTimeForIbReqDataEndTimeForLastDay(UInt32 timeTodayStart, int label)
        {
            //qi huo (timeTodayStart+86400-1)(14:59:59)
            //guo piao(timeTodayStart+43200-1)(11:29:59)
            if (JqbClientMethod.GetKshowTimeShiQuLabel(label) == "China Standard Time")
            {
                DateTime tempDtForTime = DateTime.Now;
                if (tempDtForTime.Hour > 11)
                {
                    return (UInt32)(timeTodayStart + tempDtForTime.Hour * nSecondsPerHour + tempDtForTime.Minute * 60 + tempDtForTime.Second);
                }
                else
                {
                    return timeTodayStart + 43200 - 1;//12小时 -1
                }
            }
            else
            {
                return timeTodayStart + 86400 - 1;//24小时 -1
            }

        }
        public static string JqbGetDateTimeStringForIbReqDataEndTime(UInt32 timeTodayStart, int label)
        {
            return KParameter.SimpleDateTimeToString(KDataConvert.ConvertTimeToDateTime(JqbGetTimeForIbReqDataEndTimeForLastDay(timeTodayStart, label)));
        }




        /// <summary>
        /// Same as JqbGetTimeForIbReqDataEndTimeForLastDay but without the clock branch. "China
        /// Standard Time" always gives start + 43199 and other zones give start + 86399.
        /// </summary>
        public static UInt32 JqbGetTimeForIbReqDataEndTimeForHistoryMin(UInt32 timeDayStart, int label)
        {
            //qi huo (timeTodayStart+86400-1)(14:59:59)
            //guo piao(timeTodayStart+43200-1)(11:29:59)
            //期货 交易所
            //（上金所 上期所 大商所 郑商所 国际铝）实际交易开始时间是 早上9：00开始；
            //而 交易时间 要从夜盘21点开始计算
            //12-21





            if (JqbClientMethod.GetKshowTimeShiQuLabel(label) == "China Standard Time")
            {
                return timeDayStart + 43200 - 1;//12小时 -1
            }
            else
            {
                return timeDayStart + 86400 - 1;//24小时 -1
            }

        }
        public static string JqbGetDateTimeStringForIbReqDataEndTimeForHisMin(UInt32 timeDayStart, int label)
        {
            return KParameter.SimpleDateTimeToString(KDataConvert.ConvertTimeToDateTime(JqbGetTimeForIbReqDataEndTimeForHistoryMin(timeDayStart, label)));
        }

        /// <summary>
        /// The product name checks run before the zone check, so gold and silver get their own
        /// counts whatever their zone. Gold gives 230, silver gives 1380, "China Standard Time"
        /// gives 380, and all other labels give 230.
        /// </summary>
        public static int JqbGetCoutOfWaiPanHisMinuteOne(int label)
        {
            string code = JqbClientMethod.GetQiHuoName(JqbClientMethod.GetQiHuoLei(label));
            if (code.Contains(KParameter.strGuojiAllGold) || code.Contains(KParameter.strGuojiAllGold2))//伦敦金
            {
                return 4 * 3600 / 60 - 10;//倒数第二单缺失10min
            }
            else if (code.Contains(KParameter.strGuojiAllSilver1) || code.Contains(KParameter.strGuojiAllSilver2))//伦敦银
            {
                return 23 * 3600 / 60;//因为伦敦银夜盘从开始交易时间开始取结束时间是下午16点停止 所以放大倍数1380
            }
            else if (JqbClientMethod.GetKshowTimeShiQuLabel(label) == "China Standard Time")
            {
                return 390 - 10;//倒数第二单缺失10min
            }
            else
            {
                return 4 * 3600 / 60 - 10;//倒数第二单缺失10min
            }
        }

        /// <summary>
        /// Futures keep countOfOneDayMinutesOne, or get 270 when IsJinTronZhuanYongInterfaceQiHuo
        /// is true. Non-futures are matched by product name: gold gives countOfOneDayMinutesOne,
        /// silver gives 1440 and anything else gives 480. An exception falls back to
        /// countOfOneDayMinutesOne.
        /// </summary>
        public static int JqbFenshiDanyunNumMul(int label)
        {

            int onedaycount = countOfOneDayMinutesOne;
            try
            {
                if (JqbClientMethod.IsQiHuo(label) == true)
                {
                    if (JqbClientMethod.IsJinTronZhuanYongInterfaceQiHuo(label) == true)
                    {
                        onedaycount = 270;
                    }

                }
                else
                {
                    string code = JqbClientMethod.GetQiHuoName(JqbClientMethod.GetQiHuoLei(label));
                    if (code.Contains(KParameter.strGuojiAllGold) || code.Contains(KParameter.strGuojiAllGold2))//伦敦金
                    {
                        return countOfOneDayMinutesOne;
                    }
                    else if (code.Contains(KParameter.strGuojiAllSilver1) || code.Contains(KParameter.strGuojiAllSilver2))//伦敦银
                    {
                        return 24 * 3600 / 60;
                    }
                    else
                    {
                        return 8 * 3600 / 60;
                    }
                }

            }
            catch (Exception err)
            {
                KParameter.DebugLog(err.ToString());
            }

            return onedaycount;
        }


        /// <summary>
        /// The count comes from JqbClientMethod.JqbFenshiDanyunNum, not from JqbFenshiDanyunNumMul
        /// in this class. A count of 480 gives index 479.
        /// </summary>
        public static int JqbFenshiDanyunLastIndexMul(int label)
        {
            return JqbClientMethod.JqbFenshiDanyunNum(label) - 1;
        }

        /// <summary>
        /// Resolves the label's zone from its id and hands it to JqbClientMethod.GetIndexForFenShi.
        /// An unknown id throws here, and nothing catches it.
        /// </summary>
        public static int JqbGetIndexForFenShiMul(UInt32 time, int label)
        {
            return JqbClientMethod.GetIndexForFenShi(time, label, TimeZoneInfo.FindSystemTimeZoneById(JqbClientMethod.GetKshowTimeShiQuLabel(label)));
        }
    }
}
