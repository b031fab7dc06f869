/*
 * Turns the latest quote of each instrument into time-bucketed OHLC bars, kept in one list per
 * instrument, with one pass per call. Each public method walks the watched instruments, and for
 * each one that has a current quote it either opens a bar through the shared static helper or
 * folds the quote's price into the last bar's high, low and close. A bar's bucket is its time in
 * seconds divided by nSecondsPerZhouQi, and a new bar opens only when the quote's bucket passes
 * the stored bucket by more than jqbYunXuWuCha. The history and helper dictionaries are changed in
 * place, so each call relies on the state left by the previous one. Volume is either copied
 * straight from the quote or, when neiPanBool is false, worked out from the quote's running total
 * minus the volumes already booked in earlier bars.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Runtime.InteropServices;    //和com通讯的介面
using System.ServiceModel;


using SolbeTix;



using JqbStrtctForTransNew;

using SelvoLin;

using ObrivexQiHuoClass;

using GalleRix;

using ZendeVo;





using MyLovePingZhongClass;


using Microsoft.Win32;

using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;

using LordaZa.Service3ForZhuanFaSbujectClient;


using System.Windows.Threading;


using CTPInterop;


namespace LordaZa
{
    public partial class Window1 : CustomWindow, IPublisherServiceCallback, IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {

        #region 周期数据合成

        // 由实时行情合成周期数据
        public void JqbJqbReportDateToZhouQiMinOneForClient(Dictionary<int, SolbeTix.ObrivexReport> jqbReportDict, Dictionary<int, MyLovePingZhong> myLovePingZhongDict,
           Dictionary<int, ObrivexFenZhongDateCreateHelpClass> jqbZhouQiDateCreateHelpDictOfList, Dictionary<int, List<ObrivexHistory>> jqbHistoryZhouQiDataDictOfList,
           Dictionary<int, List<ObrivexHistory>> jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday, int nSecondsPerZhouQi, float jqbYunXuWuCha, DateTime dateTimeToday, bool neiPanBool)
        {
            // Each call sees only the latest report for each instrument, so ticks between calls
            // are never seen and only the snapshot's price shapes the bar. Any exception outside
            // the inner update block ends the loop for the remaining instruments.
            try
            {

                    //遍历全部合约


                    foreach (var item in myLovePingZhongDict)
                    {
                        // Watched instruments with no report this round are skipped, and reports
                        // for instruments outside the watched set are never read.
                        if (jqbReportDict.ContainsKey(item.Key))
                        {
                            int instrumentInt = item.Key;
                            var jqbReport = jqbReportDict[instrumentInt];


                            //如果不在历史数据合约中
                            if (!jqbHistoryZhouQiDataDictOfList.ContainsKey(instrumentInt) || !jqbZhouQiDateCreateHelpDictOfList.ContainsKey(instrumentInt))
                            {
                                //还没这个合约数据
                                if (!jqbHistoryZhouQiDataDictOfList.ContainsKey(instrumentInt))
                                {
                                    jqbHistoryZhouQiDataDictOfList.Add(instrumentInt, new List<ObrivexHistory>());
                                }
                                if (!jqbZhouQiDateCreateHelpDictOfList.ContainsKey(instrumentInt))
                                {
                                    jqbZhouQiDateCreateHelpDictOfList.Add(instrumentInt, new ObrivexFenZhongDateCreateHelpClass());
                                }




                                // Stores the bucket index of this quote. For example, mtime 3,725
                                // with 60 seconds per period gives 62. Later calls compare against
                                // this stored index, not against the last bar's time.
                                jqbZhouQiDateCreateHelpDictOfList[instrumentInt].nowDaiMaInt = Convert.ToInt32((long)jqbReport.mtime / nSecondsPerZhouQi);


                                // An empty list always gets a first bar. If the list already
                                // existed and only the helper was missing, a bar opens only when
                                // the quote's bucket is past the last bar's bucket plus the
                                // tolerance; otherwise the quote is dropped for this round.
                                if (jqbHistoryZhouQiDataDictOfList[instrumentInt].Count == 0)
                                {
                                    JqbHistoryZhouQiDateDictOfListAddNewJqbHistory(jqbHistoryZhouQiDataDictOfList, jqbReport, instrumentInt, jqbZhouQiDateCreateHelpDictOfList, neiPanBool);


                                }
                                else if (Convert.ToInt32((long)jqbReport.mtime / nSecondsPerZhouQi) > (Convert.ToInt32((long)jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mtime / nSecondsPerZhouQi) + jqbYunXuWuCha))
                                {
                                    // Example with 60-second periods and tolerance 0: a last bar
                                    // at 3,590 is bucket 59 and a quote at 3,725 is bucket 62, so
                                    // a new bar starts. With tolerance 1, a quote in bucket 60
                                    // would not open one, since 60 is not greater than 60.
                                    JqbHistoryZhouQiDateDictOfListAddNewJqbHistory(jqbHistoryZhouQiDataDictOfList, jqbReport, instrumentInt, jqbZhouQiDateCreateHelpDictOfList, neiPanBool);
                                }
                            }
                            else//如果存在
                            {
                                //如果数据早于今天

                                if (jqbHistoryZhouQiDataDictOfList[instrumentInt].Count > 0)
                                {

                                    // Midnight of the given date, in the same seconds unit as
                                    // mtime, used to find bars left over from an earlier day.
                                    uint todaySeconds = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(dateTimeToday.Date);
                                    // Both ends of the list are checked, so a bar older than today
                                    // at either the start or the end triggers the reset.
                                    if (jqbHistoryZhouQiDataDictOfList[instrumentInt].First().mtime < todaySeconds || jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mtime < todaySeconds)
                                    {
                                        if (neiPanBool)
                                        {
                                            // Stale history is discarded only when neiPanBool is
                                            // true. If the quote then stays in the same bucket,
                                            // Last() below meets an empty list and throws, and the
                                            // catch logs it. The list stays empty until the bucket
                                            // moves forward.
                                            jqbHistoryZhouQiDataDictOfList[instrumentInt].Clear();

                                        }

                                    }


                                }


                                //成交量 周期

                                if (Convert.ToInt32((long)jqbReport.mtime / nSecondsPerZhouQi) > (Convert.ToInt32(jqbZhouQiDateCreateHelpDictOfList[instrumentInt].nowDaiMaInt) + jqbYunXuWuCha))
                                {
                                    // Moves the stored bucket forward before appending, so later
                                    // quotes in the same bucket fall into the update branch.
                                    jqbZhouQiDateCreateHelpDictOfList[instrumentInt].nowDaiMaInt = Convert.ToInt32((long)jqbReport.mtime / nSecondsPerZhouQi);


                                    JqbHistoryZhouQiDateDictOfListAddNewJqbHistory(jqbHistoryZhouQiDataDictOfList, jqbReport, instrumentInt, jqbZhouQiDateCreateHelpDictOfList, neiPanBool);
                                }
                                else
                                try
                                {

                                    // For a same-bucket quote, the last bar's high and low widen
                                    // to take in the new price, while close and amount are
                                    // overwritten with the quote's latest values.
                                    jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfHigh = Math.Max(jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfHigh, jqbReport.mfNewPrice);

                                    jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfLow = Math.Min(jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfLow, jqbReport.mfNewPrice);

                                    jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfClose = jqbReport.mfNewPrice;
                                    jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfAmount = jqbReport.mfAmount;

                                    if (neiPanBool)
                                    {
                                        // In this mode the quote's volume is stored as it is, so
                                        // the bar carries whatever the quote reports rather than
                                        // an amount worked out per bar.
                                        jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfVolume = jqbReport.mfVolume;
                                    }
                                    else
                                    {
                                        // With several bars, the last bar's volume is the quote's
                                        // running total minus the volumes of all earlier bars.
                                        // Example: earlier bars of 100 and 40 with a quote total
                                        // of 170 give the last bar 30.
                                        if (jqbHistoryZhouQiDataDictOfList[instrumentInt].Count > 1)
                                        {

                                            float yuzhishu = 0;
                                            for (int ix = 0; ix < jqbHistoryZhouQiDataDictOfList[instrumentInt].Count - 1; ix++)
                                            {

                                                // Sums every bar except the last, and the whole list
                                                // is rescanned on each quote.
                                                yuzhishu += jqbHistoryZhouQiDataDictOfList[instrumentInt][ix].mfVolume;
                                            }
                                            jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfVolume = (jqbReport.mfVolume - yuzhishu);

                                        }
                                        else
                                        {
                                            // With only one bar there is nothing to subtract, so
                                            // the bar takes the full running total.
                                            jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfVolume = jqbReport.mfVolume;


                                        }

                                    }

                                }
                                catch (Exception objExp)
                                {

                                    // Only failures inside the same-bucket update land here, and
                                    // the loop then goes on to the next instrument.
                                    LogHelp.LogError(objExp.ToString());
                                }
                            }




                        }
                    }
                

            }
            catch (Exception expCase)
            {
                // Logs and swallows any other failure. Instruments not yet reached in this pass
                // stay as they were until the next call.
                LogHelp.LogError(expCase.ToString());
            }

        }

     
        /// <summary>
        /// Appends a new bar for the given key. Its open, high, low and close all start at the
        /// quote's price, and its time and amount come from the quote. The list for that key must
        /// already exist; otherwise the lookup throws and the error is only logged.
        /// </summary>
        private static void JqbHistoryZhouQiDateDictOfListAddNewJqbHistory(Dictionary<int, List<ObrivexHistory>> jqbHistoryZhouQiDataDictOfList, ObrivexReport jqbReport, int label, Dictionary<int, ObrivexFenZhongDateCreateHelpClass> jqbZhouQiDateCreateHelpDictOfList, bool neiPanBool)
        {
            try
            {
                jqbHistoryZhouQiDataDictOfList[label].Add(new ObrivexHistory());


                jqbHistoryZhouQiDataDictOfList[label].Last().mtime = jqbReport.mtime;

                jqbHistoryZhouQiDataDictOfList[label].Last().mfAmount = jqbReport.mfAmount;


              jqbHistoryZhouQiDataDictOfList[label].Last().mfClose=jqbReport.mfNewPrice;


                jqbHistoryZhouQiDataDictOfList[label].Last().mfHigh = jqbReport.mfNewPrice;
                jqbHistoryZhouQiDataDictOfList[label].Last().mfLow = jqbReport.mfNewPrice;
                jqbHistoryZhouQiDataDictOfList[label].Last().mfOpen = jqbReport.mfNewPrice;

                // Volume when a bar opens: with neiPanBool the quote's volume is copied. Otherwise
                // any bar after the first starts at 0 and gets its share through the subtraction
                // in the update branch on later quotes, while the very first bar takes the full
                // running total.
                if (neiPanBool)
                {
                    jqbHistoryZhouQiDataDictOfList[label].Last().mfVolume = jqbReport.mfVolume;
                }
                else
                {
                    if (jqbHistoryZhouQiDataDictOfList[label].Count > 1)
                    {
                        jqbHistoryZhouQiDataDictOfList[label].Last().mfVolume = 0;
                    }
                    else
                    {
                        jqbHistoryZhouQiDataDictOfList[label].Last().mfVolume = jqbReport.mfVolume;


                    }
                }


            }
            catch (Exception expCase)
            {

                // If a later assignment fails, the bar that was already appended stays in the list
                // partly filled.
                LogHelp.LogError(expCase.ToString());
            }
        }


        // 由期货行情合成周期数据
        public static void JqbQihuoDictToZhouQiDateForClient(Dictionary<int, ObrivexQiHuo> jqbQihuoDict,
            Dictionary<int, MyLovePingZhong> myLovePingZhongDict, Dictionary<int, ObrivexFenZhongDateCreateHelpClass> jqbZhouQiDateCreateHelpDictOfList, Dictionary<int, List<ObrivexHistory>> jqbHistoryZhouQiDataDictOfList,
            Dictionary<int, List<ObrivexHistory>> jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday, int nSecondsPerZhouQi, float jqbYunXuWuCha, DateTime dateTimeToday, bool neiPanBool)
        {


            // Builds bars the same way as the report-based method, but from futures quotes. It has
            // no check for bars from an earlier day, and its same-bucket update has no inner try,
            // so any failure there ends the whole pass.
            try
            {

              

                    //遍历全部合约


                    foreach (var item in myLovePingZhongDict)
                    {
                        if (jqbQihuoDict.ContainsKey(item.Key))
                        {
                            int instrumentInt = item.Key;
                            var jqbReport = jqbQihuoDict[instrumentInt];



                            //如果不在历史数据合约中
                            if (!jqbHistoryZhouQiDataDictOfList.ContainsKey(instrumentInt) || !jqbZhouQiDateCreateHelpDictOfList.ContainsKey(instrumentInt))
                            {
                                //还没这个合约数据
                                if (!jqbHistoryZhouQiDataDictOfList.ContainsKey(instrumentInt))
                                {
                                    jqbHistoryZhouQiDataDictOfList.Add(instrumentInt, new List<ObrivexHistory>());
                                }
                                if (!jqbZhouQiDateCreateHelpDictOfList.ContainsKey(instrumentInt))
                                {
                                    jqbZhouQiDateCreateHelpDictOfList.Add(instrumentInt, new ObrivexFenZhongDateCreateHelpClass());
                                }




                                // Records the bucket of the first quote seen for this instrument.
                                // Later quotes are measured against this stored index.
                                jqbZhouQiDateCreateHelpDictOfList[instrumentInt].nowDaiMaInt = Convert.ToInt32((long)(jqbReport.mtime) / nSecondsPerZhouQi);


                                if (jqbHistoryZhouQiDataDictOfList[instrumentInt].Count == 0)
                                {
                                    JqbHistoryZhouQiDateDictOfListAddNewJqbHistory(jqbHistoryZhouQiDataDictOfList, jqbReport, instrumentInt, jqbZhouQiDateCreateHelpDictOfList, neiPanBool);


                                }
                                else if (Convert.ToInt32((long)(jqbReport.mtime) / nSecondsPerZhouQi) > (Convert.ToInt32((long)jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mtime / nSecondsPerZhouQi) + jqbYunXuWuCha))
                                {
                                    JqbHistoryZhouQiDateDictOfListAddNewJqbHistory(jqbHistoryZhouQiDataDictOfList, jqbReport, instrumentInt, jqbZhouQiDateCreateHelpDictOfList, neiPanBool);
                                }
                            }
                            //存在

                            else if (Convert.ToInt32((long)jqbReport.mtime / nSecondsPerZhouQi) > (Convert.ToInt32(jqbZhouQiDateCreateHelpDictOfList[instrumentInt].nowDaiMaInt) + jqbYunXuWuCha))
                            {
                                // The instrument already exists and its quote has moved past the
                                // stored bucket plus the tolerance, so the stored bucket moves
                                // forward and a new bar opens.
                                jqbZhouQiDateCreateHelpDictOfList[instrumentInt].nowDaiMaInt = Convert.ToInt32((long)jqbReport.mtime / nSecondsPerZhouQi);

                                JqbHistoryZhouQiDateDictOfListAddNewJqbHistory(jqbHistoryZhouQiDataDictOfList, jqbReport, instrumentInt, jqbZhouQiDateCreateHelpDictOfList, neiPanBool);



                            }
                            else//如果存在
                            {

                                    // Same-bucket update. Unlike the report-based method, the
                                    // bar's amount field is filled from the quote's settlePrice
                                    // rather than from its amount.
                                    jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfHigh = Math.Max(jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfHigh, jqbReport.mfNewPrice);

                                    jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfLow = Math.Min(jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfLow, jqbReport.mfNewPrice);

                                    jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfClose = jqbReport.mfNewPrice;
                                    jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfAmount = jqbReport.settlePrice;

                                    if (neiPanBool)
                                    {
                                        jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfVolume = jqbReport.mfVolume;
                                    }
                                    else
                                    {
                                        // Same calculation as the report-based method: the running
                                        // total minus the volumes of all earlier bars. For
                                        // example, 100 and 40 earlier with a total of 170 leaves
                                        // 30.
                                        if (jqbHistoryZhouQiDataDictOfList[instrumentInt].Count > 1)
                                        {

                                            float yuzhishu = 0;
                                            for (int ix = 0; ix < jqbHistoryZhouQiDataDictOfList[instrumentInt].Count - 1; ix++)
                                            {
                                               
                                                yuzhishu += jqbHistoryZhouQiDataDictOfList[instrumentInt][ix].mfVolume;
                                            }
                                            jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfVolume = (jqbReport.mfVolume - yuzhishu);

                                        }
                                        else
                                        {
                                            // A single bar has nothing to subtract, so it holds
                                            // the quote's full running total.
                                            jqbHistoryZhouQiDataDictOfList[instrumentInt].Last().mfVolume = jqbReport.mfVolume;

                                        }

                                    }


                            }




                        }
                    }



                
            }
            catch (Exception expCase)
            {
                // Any failure stops the loop for the remaining instruments and is logged; bars
                // already changed in this pass keep their changes.
                LogHelp.LogError(expCase.ToString());
            }

        }

        #endregion

    }
}
