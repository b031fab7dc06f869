/*
 * Feeds live futures ticks, received as byte arrays through service callbacks, into a shared
 * latest-value dictionary and into the open period charts. Both byte entry points decode with
 * BinaryHelp.TransJqbQiHuoBytes, upsert each tick by label into the static jqbQihuoAllNewestDict
 * under jqbLockForRecData, then pass a dictionary of the ticks to JqbTuXin15MinuteGengxin. That
 * method walks every chart and folds a tick into the last bar, appends one bar when the tick opens
 * the next period, or has the chart rebuilt when the bar count or price range is outgrown or a
 * period is skipped. The start-bytes path also drops packets inside a short time window and posts
 * a holder's LogReceivedPack through m_Context. Static helpers filter report lists and upsert
 * reports by label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;
using System.Windows.Threading;
using System.Windows.Automation.Peers;
using ObservableClass;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Keys of jqbQihuoDict are matched against the id that JqbGetLabelFromLabelTuXing returns
        /// for each chart label, so a chart whose id has no tick in this packet is left untouched.
        /// An exception stops the walk for all remaining charts and shows its stack trace.
        /// </summary>
        internal void JqbTuXin15MinuteGengxin(Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> jqbQihuoDict)
        {
            try
            {
                foreach (var item in jqbRectsDateDictOfObservableCollection)
                {
                    string pzlabel = item.Key;
                    int weizichudId = JqbGetLabelFromLabelTuXing(pzlabel);
                    if (jqbQihuoDict.ContainsKey(weizichudId))
                    {
                        ObrivexQiHuoClass.ObrivexQiHuo jqbTmpQihuo = jqbQihuoDict[weizichudId];
                        // Visible charts are patched bar by bar; the else branch below handles
                        // hidden charts.
                        if (ParentContrledChend(pzlabel).IsVisible)
                        {
                            // Live updates run only when the chart has data, shows the N-minute
                            // view (the code Window1.PeriodChartButtons writes for it; this patch keeps its bars),
                            // is scrolled to the newest position (0), and the tick time (its
                            // milliseconds of the day) is not later than the local time of day.
                            if (jqbRectsDateDictOfObservableCollection[pzlabel].Count > 0 && rowDefStatueDictOfListHelp[pzlabel][0].Equals(Holders.StringTable.GetConstant(79534))
                                && kShowLastWeiZiDictHelp[pzlabel] == 0 && jqbTmpQihuo.mtime <= DateTime.Now.TimeOfDay.TotalMilliseconds)
                            {
                                //判断是否超出界限
                                if (jqbRectsDateDictOfObservableCollection[pzlabel].Count >= kShowDanYuanNumDictHelp[pzlabel]
                                    || jqbTmpQihuo.mfNewPrice > kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[pzlabel].First()[0]
                                    || jqbTmpQihuo.mfNewPrice < kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[pzlabel].First()[1])
                                {
                                    // The chart is rebuilt instead of patched when its bars
                                    // already reach kShowDanYuanNumDictHelp's count or the price
                                    // leaves the stored range, with element 0 of the first stored
                                    // entry used as the upper bound and element 1 as the lower.
                                    // The continue skips the bar logic for this chart.
                                    ContentControl kStackPanelForTmp = ParentContrledChend(pzlabel);
                                    Holders.CreateContextMenuForTuXinOnCanvas.Update(this, pzlabel, false);
                                    Holders.InitZhouQiTu.Draw(this, kStackPanelForTmp, weizichudId, pzlabel, false);
                                    continue;
                                }

                                // The tick's time of day on today's start is put to the start of its
                                // period by 007's rule, as the chart's bars were built. For example,
                                // 10:07:30 with a period of 900 seconds gives today's 10:00.
                                UInt32 resultTim = SolbeTix.ObrivexZhouQiConvertHelp.ObrivexGetTimeStartForZhouQi(jqbTimeTodayStart + jqbTmpQihuo.mtime / 1000, (uint)obrivexPeriodforMinuteMulDict[pzlabel]);
                                // A later period means a new bar may be due. An equal or earlier
                                // period folds the tick into the current last bar.
                                if (resultTim > jqbHistoryMinute15PriceTmpDictHelp[pzlabel].GetCurrentDate())
                                {
                                    //测量价格于已经清算的时间差值是否等于新的价格
                                    if (resultTim == (jqbHistoryMinute15PriceTmpDictHelp[pzlabel].GetCurrentDate() + obrivexPeriodforMinuteMulDict[pzlabel]))
                                    {
                                        // Exactly one period after the current bar: with the last
                                        // bar at 10:00 and a 900-second period, a tick at 10:15:05
                                        // gives 10:15, which equals 10:00 + 900, so a bar is
                                        // appended; a tick at 10:31 gives 10:30, a skipped period,
                                        // and the else branch rebuilds instead. The current date
                                        // moves first so later ticks of this period fold into the
                                        // new bar.
                                        jqbHistoryMinute15PriceTmpDictHelp[pzlabel].SetCurrentDate(resultTim);
                                        // The new bar opens with open, high, low and close all at
                                        // the tick price; later ticks of the period widen it
                                        // through the Math.Max and Math.Min folding below.
                                        jqbHistoryMinute15Dict[pzlabel].Add(new SolbeTix.ObrivexHistory());
                                        jqbHistoryMinute15Dict[pzlabel].Last().mtime = resultTim;
                                        jqbHistoryMinute15Dict[pzlabel].Last().mfOpen = (float)jqbTmpQihuo.mfNewPrice;
                                        jqbHistoryMinute15Dict[pzlabel].Last().mfHigh = (float)jqbTmpQihuo.mfNewPrice;
                                        jqbHistoryMinute15Dict[pzlabel].Last().mfLow = (float)jqbTmpQihuo.mfNewPrice;
                                        jqbHistoryMinute15Dict[pzlabel].Last().mfClose = (float)jqbTmpQihuo.mfNewPrice;
                                        jqbHistoryMinute15Dict[pzlabel].Last().mfVolume = (float)jqbTmpQihuo.mfVolume;
                                        jqbHistoryMinute15Dict[pzlabel].Last().mfAmount = (float)jqbTmpQihuo.settlePrice;

                                        // The same bar object goes into the shown-bars list, so
                                        // later in-place edits of the last bar reach the shown
                                        // data as well.
                                        jqbHistoryDateOfShowForRectsDateDict[pzlabel].Add(jqbHistoryMinute15Dict[pzlabel].Last());

                                        // One empty entry is added to both the rectangle and the
                                        // high-low collections; the index passed next is this new
                                        // last slot of the rectangle collection.
                                        jqbRectsDateDictOfObservableCollection[pzlabel].Add(new ObrivexLinesDataClass());
                                        jqbLinesDateDictOfObservableCollectionForKHightLow[pzlabel].Add(new ObrivexLinesDataClass());

                                        // The view sits at the newest bar (offset 0): the fresh bar
                                        // is placed and drawn as the chart's newest candle.
                                        JqbHistoryDateOfShowToJqbRectsDateDictofObserMethod(pzlabel, jqbRectsDateDictOfObservableCollection[pzlabel].Count - 1);
                                        // Called only on this append path, after the new slot has
                                        // been filled.
                                        JqbZhouQiTuXingDrawHelp.JqbAddTheFirstDotOfZhouQi(this, pzlabel);

                                    }
                                    else
                                    {
                                        // The new period does not directly follow the current bar,
                                        // so the whole chart is redrawn rather than extended by
                                        // one bar.
                                        ContentControl kCanvasTmp = ParentContrledChend(pzlabel);
                                        Holders.CreateContextMenuForTuXinOnCanvas.Update(this, pzlabel, false);
                                        Holders.InitZhouQiTu.Draw(this, kCanvasTmp, weizichudId, pzlabel, false);

                                    }
                                }
                                else
                                {
                                    // An equal or earlier period start lands here: high and low
                                    // only widen, while close, amount and volume are overwritten
                                    // with the newest tick's values, so volume takes the tick's
                                    // figure rather than a running sum.
                                    jqbHistoryMinute15Dict[pzlabel].Last().mfHigh = Math.Max(jqbHistoryMinute15Dict[pzlabel].Last().mfHigh, (float)jqbTmpQihuo.mfNewPrice);
                                    jqbHistoryMinute15Dict[pzlabel].Last().mfLow = Math.Min(jqbHistoryMinute15Dict[pzlabel].Last().mfLow, (float)jqbTmpQihuo.mfNewPrice);
                                    jqbHistoryMinute15Dict[pzlabel].Last().mfClose = (float)jqbTmpQihuo.mfNewPrice;
                                    jqbHistoryMinute15Dict[pzlabel].Last().mfAmount = (float)jqbTmpQihuo.settlePrice;
                                    jqbHistoryMinute15Dict[pzlabel].Last().mfVolume = (float)jqbTmpQihuo.mfVolume;

                                    // The last bar is shared with the shown bars, so its candle moves.
                                    JqbHistoryDateOfShowToJqbRectsDateDictofObserMethod(pzlabel, jqbRectsDateDictOfObservableCollection[pzlabel].Count - 1);

                                }
                            }
                        }
                        else
                        {
                            // A hidden chart is drawn only while it has no bars; a hidden chart
                            // that has bars ignores the tick.
                            if (jqbRectsDateDictOfObservableCollection[pzlabel].Count == 0)
                            {
                                ContentControl kStackPanelForTmp = ParentContrledChend(pzlabel);
                                Holders.CreateContextMenuForTuXinOnCanvas.Update(this, pzlabel, false);
                                Holders.InitZhouQiTu.Draw(this, kStackPanelForTmp, weizichudId, pzlabel, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not rethrown, so the calling callback
                // returns normally.
                MessageBox.Show(ex.StackTrace);
            }

        }

        //获得后续报价
        static void JqbReportListToDict(List<SolbeTix.ObrivexReport> jqbReportMycollectionTmp, Dictionary<int, SolbeTix.ObrivexReport> jqbReportListToDictTmp)
        {
            try
            {
                foreach (SolbeTix.ObrivexReport item in jqbReportMycollectionTmp)
                {
                    // Upserts each report by mlabel; when a label repeats in the list the later
                    // report wins, and an empty list leaves the dictionary unchanged.
                    if (jqbReportListToDictTmp.ContainsKey(item.mlabel))
                    {
                        jqbReportListToDictTmp[item.mlabel] = item;
                    }
                    else
                    {
                        jqbReportListToDictTmp.Add(item.mlabel, item);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns a new list holding only reports whose volume, price and amount are all positive
        /// and whose time is later than 08:00, that is more than 28,800,000 milliseconds into the
        /// day. Empty input gives an empty list; on an exception the reports kept so far are
        /// returned.
        /// </summary>
        static List<SolbeTix.ObrivexReport> JqbReportListToYouxiaoList(List<SolbeTix.ObrivexReport> jqbReportMycollectionTmp)
        {
            List<SolbeTix.ObrivexReport> jqbReportListTmp = new List<SolbeTix.ObrivexReport>();
            try
            {
                foreach (SolbeTix.ObrivexReport item in jqbReportMycollectionTmp)
                {
                    //过滤无效报价数据
                    if (item.mfVolume > 0 && item.mfNewPrice > 0 && item.mfAmount > 0 && item.mtime > (new TimeSpan(8, 0, 0)).TotalMilliseconds)
                    {
                        jqbReportListTmp.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
            }

            return jqbReportListTmp;
        }

        static void JqbReportStructsAllNewestDictGengxin(List<SolbeTix.ObrivexReport> jqbReportMycollectionTmp)
        {
            try
            {
                foreach (SolbeTix.ObrivexReport item in jqbReportMycollectionTmp)
                {
                    // Same upsert by mlabel as JqbReportListToDict, but into the static
                    // jqbReportStuctsAllNewestDictionary, and without taking any lock.
                    if (jqbReportStuctsAllNewestDictionary.ContainsKey(item.mlabel))
                    {
                        jqbReportStuctsAllNewestDictionary[item.mlabel] = item;
                    }
                    else
                    {
                        jqbReportStuctsAllNewestDictionary.Add(item.mlabel, item);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
            }
        }

        public void SendJqbReportStartBytesEventOnService3ForZhuanFaHost(byte[] bytesToZhuanFaForJqbReportStart, int count)
        {
            try
            {
                // Only the bytes are forwarded; any exception is shown here rather than passed
                // back to the service.
                JqbRecQihuoStartBytes(bytesToZhuanFaForJqbReportStart);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
            }


        }

        void JqbRecQihuoStartBytes(byte[] bytesToZhuanFaForJqbReportStart)
        {
            try
            {
                // A packet is dropped while TransJqbPingZhongTime() lies more than 0.1 and less
                // than 8.975 seconds after now; for example a time 5 seconds ahead returns early,
                // while a time at or before now plus 0.1 s, or 9 seconds ahead, lets the packet
                // through.
                if (BinaryHelp.TransJqbPingZhongTime() < DateTime.Now.AddSeconds(8.975))
                {
                    if (BinaryHelp.TransJqbPingZhongTime() > DateTime.Now.AddSeconds(0.1))
                    {
                        return;
                    }
                }
                // Decoding, the global upsert, the chart update and the post all run under
                // jqbLockForRecData, so start packets are handled one at a time; the trans-new
                // path holds the lock only for the upsert.
                lock (jqbLockForRecData)
                {
                    QiHuoListHolder jqbReportStart = new QiHuoListHolder();
                    jqbReportStart.Owner = this;
                    jqbReportStart.jqbQihuoList = new List<ObrivexQiHuoClass.ObrivexQiHuo>();
                    jqbReportStart.jqbQihuoList = BinaryHelp.TransJqbQiHuoBytes(bytesToZhuanFaForJqbReportStart);
                    Window1.JqbQihuoAllNewestDictGenXin(jqbReportStart.jqbQihuoList);
                    JqbTuXin15MinuteGengxin(LorvaRia.QiHuoCopier.ObrivexListToDict(jqbReportStart.jqbQihuoList));
                    // LogReceivedPack is queued through m_Context with a null state only after the
                    // charts were updated; the holder carries this window as Owner.
                    m_Context.Post(jqbReportStart.LogReceivedPack, null);
                }



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
            }
        }

        //更新最新期货全局静态数据
        static void JqbQihuoAllNewestDictGenXin(List<ObrivexQiHuoClass.ObrivexQiHuo> jqbQihuoList)
        {
            try
            {
                foreach (ObrivexQiHuoClass.ObrivexQiHuo item in jqbQihuoList)
                {
                    // Replaces or adds each tick by mlabel, with later duplicates in the list
                    // winning; both callers in this file hold jqbLockForRecData around this call.
                    if (jqbQihuoAllNewestDict.ContainsKey(item.mlabel))
                    {
                        jqbQihuoAllNewestDict[item.mlabel] = item;
                    }
                    else
                    {
                        jqbQihuoAllNewestDict.Add(item.mlabel, item);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
            }
        }

        //收到期货历史数据转化后
        public void SendJqbReportTransNewBytesEventOnService3ForZhuanFaHost(byte[] bytesToZhuanFa, int count)
        {
            List<ObrivexQiHuoClass.ObrivexQiHuo> jqbQihuoList;
            try
            {

                // Unlike the start path, no time-window check is applied before decoding.
                jqbQihuoList = BinaryHelp.TransJqbQiHuoBytes(bytesToZhuanFa);

                // An empty decode returns before locking or touching any chart.
                if (jqbQihuoList.Count < 1) return;
                lock (jqbLockForRecData)
                {
                    Window1.JqbQihuoAllNewestDictGenXin(jqbQihuoList);
                }
                // The chart update runs after the lock is released, unlike the start path, where
                // it runs inside the lock.
                JqbTuXin15MinuteGengxin(LorvaRia.QiHuoCopier.ObrivexListToDict(jqbQihuoList));

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
            }

        }

    }
}
