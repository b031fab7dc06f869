using AvalonDock;
using SelvoLin;
using MyLovePingZhongClass;
using ObservableClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GalleRix;
using LorvaRia;
using Microsoft.Win32;
using ClientMethodClass;
using RenveNix;

using WindowsFormsIntegration = System.Windows.Forms.Integration;
using System.Windows.Interop;
using System.Collections.Concurrent;


namespace LordaZa
{
    public partial class Window1 : LordaZa.CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {

        /// <summary>
        /// 得到 放在哪个技术分析图形中显示 的 集合
        /// </summary>
#if OTHER_VERSION
        private int JqbMinuteOneTodayAndHistoryGetAndRequest(
            int label,
            string labelForTuXing,
            bool requestData, int indexOfLastData,
            List<SolbeTix.ObrivexHistory> jqbHistoryForFenShiDateOfShowListTmp
            )
        {
            // Fills the caller's list with one-minute bars for display and returns the slot index
            // of the last bar. If no index can be computed, the indexOfLastData passed in is
            // returned unchanged. Any exception is logged and not rethrown, so the list may be
            // only partly filled.
            try
            {
                if (FenShi.IsShowTodayData(label, labelForTuXing))
                {
                    FenShi.ReplaceFenShiDataPointCollection(this, label, labelForTuXing, requestData);


                    // This list collects the bar times only, so their maximum can give the last
                    // bar's slot index.
                    List<UInt32> jqbHistoryForFenShiDateOfShowList = new List<UInt32>(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Count);
                    // Only the capacity is set here; the loop appends after whatever the caller's
                    // list already holds. With a non-empty list, the indexing by i in the loop
                    // would write over the caller's earlier entries.
                    jqbHistoryForFenShiDateOfShowListTmp.Capacity = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Count;
                    for (int i = 0; i < jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Count; i++)
                    {
                        // Each bar is copied field by field into a new ObrivexHistory object, so the
                        // display list never shares bar objects with the today store.
                        jqbHistoryForFenShiDateOfShowListTmp.Add(new SolbeTix.ObrivexHistory());
                        jqbHistoryForFenShiDateOfShowListTmp[i].mfAmount = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label][i].mfAmount;
                        jqbHistoryForFenShiDateOfShowListTmp[i].mfClose = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label][i].mfClose;
                        jqbHistoryForFenShiDateOfShowListTmp[i].mfHigh = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label][i].mfHigh;

                        jqbHistoryForFenShiDateOfShowListTmp[i].mfLow = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label][i].mfLow;
                        jqbHistoryForFenShiDateOfShowListTmp[i].mfOpen = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label][i].mfOpen;
                        jqbHistoryForFenShiDateOfShowListTmp[i].mfVolume = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label][i].mfVolume;

                        jqbHistoryForFenShiDateOfShowListTmp[i].mtime = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label][i].mtime;


                        jqbHistoryForFenShiDateOfShowList.Add(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label][i].mtime);


                    }
                    // Takes the latest time among today's bars and uses its slot index only when
                    // the index falls inside the chart's slot range. An empty day, or a time past
                    // the last slot, keeps the index passed in.
                    if (jqbHistoryForFenShiDateOfShowList.Count > 0 &&
                        FenShi.GetIndexOfTime(jqbHistoryForFenShiDateOfShowList.Max(), label) < FenShi.GetMaxIndexCount(label))
                    {
                        indexOfLastData = FenShi.GetIndexOfTime(jqbHistoryForFenShiDateOfShowList.Max(), label);
                    }


                }
                else
                {
                    uint timeOfToday = JqbNHCommonClass.ServerTimeToday.ServerTimeTodayTimeUint(label, labelForTuXing);
                    // The window is one day of 86400 seconds, starting at timeOfToday. This
                    // assumes mtime counts seconds on the same scale.
                    uint timeOfTomorrow = timeOfToday + 86400;
                    //显示历史数据
                    jqbHistoryForFenShiDateOfShowListTmp.Capacity = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label].Count;
                    for (int i = 0; i < jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label].Count; i++)
                    {
                        // Both bounds are exclusive, so a bar whose time equals timeOfToday
                        // exactly is left out. For example, if timeOfToday is 1000, a bar at 1000
                        // is skipped, a bar at 1001 is kept, and a bar at 87400 is skipped.
                        if (jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mtime > timeOfToday
                            && jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mtime < timeOfTomorrow)
                        {
                            jqbHistoryForFenShiDateOfShowListTmp.Add(new SolbeTix.ObrivexHistory());
                            jqbHistoryForFenShiDateOfShowListTmp.Last().mfAmount = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mfAmount;
                            jqbHistoryForFenShiDateOfShowListTmp.Last().mfClose = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mfClose;
                            jqbHistoryForFenShiDateOfShowListTmp.Last().mfHigh = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mfHigh;

                            jqbHistoryForFenShiDateOfShowListTmp.Last().mfLow = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mfLow;
                            jqbHistoryForFenShiDateOfShowListTmp.Last().mfOpen = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mfOpen;
                            jqbHistoryForFenShiDateOfShowListTmp.Last().mfVolume = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mfVolume;

                            jqbHistoryForFenShiDateOfShowListTmp.Last().mtime = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mtime;

                        }
                    }
                    // A failure while requesting is logged here, and the filtered bars already in
                    // the list are kept.
                    try
                    {
                        if (requestData)
                        {
                            //如果数据不够，则再次请求数据
                            bool jqbMinuteOneHisNeedReqBool = false;
                            jqbMinuteOneHisNeedReqBool = JqbMinuteOneHisNeedReqBool(label, jqbHistoryForFenShiDateOfShowListTmp);
                            // Only asks the server for this day if timeOfToday is earlier than
                            // timeOfMinuteOneMaxStart. This caps how far forward this first
                            // request goes. In all other cases the flag is passed on unchanged to
                            // the fallback request below.
                            if (jqbMinuteOneHisNeedReqBool
                                && timeOfToday < timeOfMinuteOneMaxStart)
                            {//最多请求过timeOfMinuteOneMaxStart之前的数据
                                // The first request covers the same window that the filter uses:
                                // its begin time is timeOfToday and its second argument is
                                // timeOfTomorrow.
                                uint tmpBeginTimeOfRequest = timeOfToday;
                                uint tmpSpanSecondTimeOfRequest = timeOfTomorrow;
                                List<SolbeTix.ObrivexHistory> jqbHistoryRequestDataSerList = new List<SolbeTix.ObrivexHistory>();
                                FenShi.RequestHisMinuteDataNew(label, tmpBeginTimeOfRequest, tmpSpanSecondTimeOfRequest, 79192, null, jqbHistoryRequestDataSerList, null, null);
                                if (jqbHistoryRequestDataSerList.Count > 0)
                                {
                                    // The new bars are merged into the before-today store first.
                                    // The display list is then rebuilt from that store, not from
                                    // the response, so the bars shown always come from the store.
                                    FenShi.AddAllJqbHistoryToJqbHistoryMinuteOneZhouQiDateDictOfListOfTimeIsDayJk(this, label, jqbHistoryRequestDataSerList);


                                    // 添加刚包含的数据到jqbHistoryForFenShiDateOfShowListTmp中

                                    jqbHistoryForFenShiDateOfShowListTmp.Clear();

                                    //显示历史数据

                                    for (int i = 0; i < jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label].Count; i++)
                                    {
                                        if (jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mtime > timeOfToday
                                            && jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mtime < timeOfTomorrow)
                                        {
                                            jqbHistoryForFenShiDateOfShowListTmp.Add(new SolbeTix.ObrivexHistory());
                                            jqbHistoryForFenShiDateOfShowListTmp.Last().mfAmount = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mfAmount;
                                            jqbHistoryForFenShiDateOfShowListTmp.Last().mfClose = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mfClose;
                                            jqbHistoryForFenShiDateOfShowListTmp.Last().mfHigh = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mfHigh;

                                            jqbHistoryForFenShiDateOfShowListTmp.Last().mfLow = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mfLow;
                                            jqbHistoryForFenShiDateOfShowListTmp.Last().mfOpen = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mfOpen;
                                            jqbHistoryForFenShiDateOfShowListTmp.Last().mfVolume = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mfVolume;

                                            jqbHistoryForFenShiDateOfShowListTmp.Last().mtime = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label][i].mtime;

                                        }
                                    }

                                    // Checks again against the refilled list. If the bars are
                                    // still too few, the fallback request below is made as well.
                                    jqbMinuteOneHisNeedReqBool = JqbMinuteOneHisNeedReqBool(label, jqbHistoryForFenShiDateOfShowListTmp);

                                }

                            }
                            // This is reached when the first request was skipped, returned
                            // nothing, or still left too few bars.
                            if (jqbMinuteOneHisNeedReqBool)// 如果数据不够要再请求数据
                            {
                                FenShi.RequestHisMinuteData(this, label, labelForTuXing, kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing], 79211, true);
                            }
                        }
                    }
                    catch (System.Exception es)
                    {
                        Log(Convert.ToString(es));
                    }




                }
            }
            catch (System.Exception e)
            {
                Log(Convert.ToString(e));
            }

            return indexOfLastData;

        }
#endif

        /// <summary>
        /// Returns true when the list holds fewer bars than the required count for this label.
        /// Which count applies depends on MinuteIndexIsGeLThanDayHelp. On an exception it logs and
        /// returns false, so a failing check never triggers a request.
        /// </summary>
#if OTHER_VERSION
        private static bool JqbMinuteOneHisNeedReqBool(int label, List<SolbeTix.ObrivexHistory> jqbHistoryForFenShiDateOfShowListTmp)
        {
            try
            {
                if (JqbWpfMethodClass.WindowMainMethodClass.MinuteIndexIsGeLThanDayHelp(label))
                {
                    if (jqbHistoryForFenShiDateOfShowListTmp.Count < FenShi.GetJqbnflErnum(label))
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    if (jqbHistoryForFenShiDateOfShowListTmp.Count < FenShi.GetJqbnMinuteIndexPubLastKLineErnum(label))
                    {
                        return true;
                    }
                    return false;
                }

            }
            catch (System.Exception e)
            {
                Log(Convert.ToString(e));
                return false;
            }
        }
#endif
    }
}
