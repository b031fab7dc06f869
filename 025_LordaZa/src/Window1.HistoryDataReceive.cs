using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Media;
using System.Windows.Media;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Resources;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Threading;
using System.Xml.Serialization;
using ZendeVo;
using SolbeTix;
using ObservableClass;
using TimeTransHelpNameSpaceONLY;
using ClientMethodClass;
using SelvoLin;
using MyLovePingZhongClass;
using JqbStrtctForTransNew;
using System.Reflection.Emit;

using System.ServiceModel;
using System.ServiceModel.Description;

using ObrivexQiHuoClass;
using Color = System.Windows.Media.Color;
using ClientMethod = ClientMethodClass.ClientMethod;
using GalleRix;
using RenveNix;

namespace LordaZa {
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, 
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, 
        IbLoginSer4.IMySubscriptionServiceCallback {

        /// <summary>
        /// Multiplier for the composite keys of jqbReportForClientDictBeforeToday. It is larger
        /// than any uint, so the uint index stays in the low digits and the label sits above it.
        /// </summary>
        public const long i100For64 = 100_0000_0000L;

        //每种报价指标被包装成一个JqbReport结构
        //key为品种类型
        public static Dictionary<int, ObrivexReport> jqbReportStuctsAllNewestDictionary = new Dictionary<int, ObrivexReport>();
        //每种期货报价指标被包装成一个ObrivexQiHuo结构
        //key为品种类型
        //今天的报价指标全部数据
        public static Dictionary<int, List<ObrivexReportForClientDict>> jqbReportForClientDictToday = new Dictionary<int, List<ObrivexReportForClientDict>>();
        //今天之前的报价指标分钟数据
        public static Dictionary<long, List<ObrivexReportForClientDict>> jqbReportForClientDictBeforeToday = new Dictionary<long, List<ObrivexReportForClientDict>>();

        //今天的历史数据
        // key为报价品种
        //今天之前的历史报价数据
        // key为报价品种

        public static Dictionary<string, DateTime> kShowLastWeiZiForBeforTodayIndexHelp = new Dictionary<string, DateTime>();

        /// <summary>
        /// 黄金/股指: gold (named 黄金 or 沪金) and the stock-index futures (ObrivexLabelIsIFBool), whose
        /// history replies count as today's data.
        /// </summary>
        private static bool JqbIsLabelHuangJinGuZhi(int label, string labelForTuXing)
        {
            string name = JqbGetNameFromLabelForAllPinZhong(label);
            return LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsIFBool(label) || name.Contains("黄金") || name.Contains("沪金");
        }

        private void JqbRecivedHistoryDataMethodMul(byte[] bytesGet, string labelForTuXing, bool reDrawBool, int leiXing) {
            try {
                int label = JqbGetLabelFromLabelTuXing(labelForTuXing);

                switch (leiXing) {
                    //-----------------
                    case 1: {
                            List<ObrivexHistory> jqbHistoryListAll = ObrivexHistoryToBytesHelp.ObrivexBytesToHistoryList(bytesGet);

                            if (jqbHistoryListAll.Count > 0) {
                                // The video wall is only fed before the 15:20 cutoff in
                                // dateTime1520. After that, only the caches are updated.
                                if (DateTime.Now < dateTime1520) //3点20分之前
                                {
                                    JqbVideoWallSingletonClass.JqbGetVideoWallSingletonInstance().ChangeJqbAllListenTypeDictionaryListBizhong(sa_backgroundThreadSwitchToUi_RecivedHistotyMain: true, label: label, jqbHistoryLists: jqbHistoryListAll, jqbSfgqOfStocks: null, jqbReports: null);
                                }

                                // A merge happens when no redraw was asked for. It also happens
                                // when the first bar's time matches the position remembered for
                                // this chart label. Otherwise the batch only goes to the video
                                // wall.
                                if (!reDrawBool || (kShowLastWeiZiForBeforTodayIndexHelp.ContainsKey(labelForTuXing) && ClientMethod.JqbGetJavaMkTime(Enumerable.First(jqbHistoryListAll).mtime) == ClientMethod
                                        .JqbGetJavaMkTime(ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing])))) {
                                    // Incoming bars go in first, so on an equal mtime they replace
                                    // the cached bar. A duplicate mtime inside the incoming batch
                                    // makes Add throw. The catch below then drops the whole batch
                                    // and leaves the cache unchanged.
                                    var dic = new Dictionary<uint, ObrivexHistory>();
                                    foreach (var jqbHistory in jqbHistoryListAll) {
                                        dic.Add(jqbHistory.mtime, jqbHistory);
                                    }
                                    // The indexer throws if the label has no entry for today. That
                                    // case also ends in the catch with nothing merged.
                                    foreach (ObrivexHistory jqbHistory in jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label]) {
                                        if (!dic.ContainsKey(jqbHistory.mtime)) {
                                            dic.Add(jqbHistory.mtime, jqbHistory);
                                        }
                                    }
                                    // Sorting by mtime keeps the merged list in time order,
                                    // whatever order the batch and the cache arrived in.
                                    var outList = dic.OrderBy(pair => pair.Key);
                                    var jql = new List<ObrivexHistory>();
                                    foreach (var pair in outList) {
                                        jql.Add(pair.Value);
                                    }
                                    if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.ContainsKey(label)) //如果含有
                                    {
                                        jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label] = jql;
                                    }
                                }
                            }
                            break;
                        }
                    // ---------------
                    case 2: {
                            //2,Report.
                            List<ObrivexReportForClientDict> jqbReportForClientDictList =
                                ObrivexReportToBytesHelp.ObrivexBytesToReportForClientDictList(bytesGet);

                            // Only the first record is tested for NaN or infinity. When it fails,
                            // the amounts are reset from index 0 on.
                            if (jqbReportForClientDictList.Count > 0 && JqbFloatTransHelpClass.IsNanOrInf(jqbReportForClientDictList[0].mfAmount)) {
                                JqbReportForClientDictTransHelp.JqbReportForClientDictZeroXLinAmount(jqbReportForClientDictList, 0);
                            }

                            // Today's report list for the label is replaced as a whole, not
                            // merged.
                            jqbReportForClientDictToday.JqbTryAddOrReplace(label, jqbReportForClientDictList);

                            if (DateTime.Now < dateTime1520) //3点20分之前
                            {
                                JqbVideoWallSingletonClass.JqbGetVideoWallSingletonInstance().ChangeJqbAllListenTypeDictionaryListBizhong(
                                    sa_backgroundThreadSwitchToUi_RecivedHistotyMain: true, label: label, jqbHistoryLists:
                                        null, jqbReports: jqbReportForClientDictToday[label], jqbSfgqOfStocks: null);
                            }
                            break;
                        }
                    // ---------------
                    case 3: {
                            List<ObrivexHistory> jqbHistoryListAll = ObrivexHistoryToBytesHelp.ObrivexBytesToHistoryList(bytesGet);
                            if (jqbHistoryListAll.Count > 0) {
                                JqbVideoWallSingletonClass.JqbGetVideoWallSingletonInstance().ChangeJqbAllListenTypeDictionaryListBizhong(
                                    sa_backgroundThreadSwitchToUi_RecivedHistotyMain: true, label: label, jqbHistoryLists:
                                        jqbHistoryListAll, jqbSfgqOfStocks: null, jqbReports: null);
                                if (!reDrawBool) {
                                    // If the last bar falls on the label's current day, the batch
                                    // replaces today's list. Otherwise it is merged into the
                                    // before-today cache.
                                    if (IsLoginMethod.JqbGetStockLabel(label) == ClientMethod.JqbGetJavaMkTime(jqbHistoryListAll.Last().mtime)) {
                                        jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label] = jqbHistoryListAll;
                                    } else {
                                        JqbMinuteOneBeforTodayInsertForWaiPan(label, jqbHistoryListAll);
                                    }
                                }

                                else if (!reDrawBool || (kShowLastWeiZiForBeforTodayIndexHelp.ContainsKey(labelForTuXing))) {
                                    // Only labels passing JqbIsLabelHuangJinGuZhi with a
                                    // remembered position earlier than JqbConstWeek3 count as
                                    // today's data.
                                    if (JqbIsLabelHuangJinGuZhi(label, labelForTuXing) && (kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing] < TimeTransHelpNameSpaceONLY.TimeTransHelp.JqbConstWeek3)) {
                                        jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label] = jqbHistoryListAll;
                                    } else {
                                        JqbMinuteOneBeforTodayInsertForWaiPan(label, jqbHistoryListAll);
                                    }
                                }
                            }
                            break;
                        }
                    // ---------------
                    case 4: {
                            //4,日线.
                            JqbGetHistoryDayBytesMul(bytesGet, label);
                            break;
                        }
                    // ---------------
                    case 5: {
                            JqbGetHistoryDayBytesMul(bytesGet, label);
                            break;
                        }
                    // ---------------
                    case 6: {
                            List<ObrivexReportForClientDict> jqbReportForClientDictList =
                                ObrivexReportToBytesHelp.ObrivexBytesToReportForClientDictList(bytesGet);
                            if (jqbReportForClientDictList.Count > 0) {
                                if (JqbFloatTransHelpClass.IsNanOrInf(jqbReportForClientDictList[0].mfAmount)) {
                                    JqbReportForClientDictTransHelp.JqbReportForClientDictZeroXLinAmount(jqbReportForClientDictList, 0);
                                }

                                JqbVideoWallSingletonClass.JqbGetVideoWallSingletonInstance().ChangeJqbAllListenTypeDictionaryListBizhong(
                                    sa_backgroundThreadSwitchToUi_RecivedHistotyMain: true, label: label, jqbHistoryLists: null, jqbReports: jqbReportForClientDictList, jqbSfgqOfStocks: null);

                                // With no remembered position for this chart label, the batch is
                                // shown on the video wall but not cached.
                                if (kShowLastWeiZiForBeforTodayIndexHelp.ContainsKey(labelForTuXing)) {
                                    if (JqbIsLabelHuangJinGuZhi(label, labelForTuXing) && kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing] < TimeTransHelp.JqbConstWeek3) {
                                        jqbReportForClientDictToday.JqbTryAddOrReplace(label, jqbReportForClientDictList);
                                    }
                                    else {
                                        // The key uses the time of the last record, so each batch
                                        // is stored under its end time.
                                        uint index = ClientMethod.JqbGetJavaMkTime(Enumerable.Last(jqbReportForClientDictList).mtime);
                                        // Composite key: label times 10^10 plus the bar index. The
                                        // index is a uint, always below 4,294,967,296 and so below
                                        // 10^10, which keeps keys of different labels apart.
                                        // Example: label 5 with index 1,700,000,000 gives
                                        // 50,001,700,000,000. This holds only while label * 10^10
                                        // fits in a long.
                                        long keyD = label * i100For64 + index;

                                        // An existing batch with the same key is overwritten, not
                                        // merged.
                                        if (jqbReportForClientDictBeforeToday.ContainsKey(keyD)) {
                                            jqbReportForClientDictBeforeToday[keyD] = jqbReportForClientDictList;
                                        }

                                        else {
                                            jqbReportForClientDictBeforeToday.Add(keyD, jqbReportForClientDictList);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    // ---------------
                }

                // The redraw runs after any case, even when the batch was empty or leiXing matched
                // no case.
                if (reDrawBool) {
                    ObrivexReDrawCanvas(labelForTuXing);
                }
            }
            catch (Exception ex) {
                // Every failure is only written to the debug output. The caller is never told, and
                // caches may be half updated.
                Debug.WriteLine(ClientMethod.JqbGetExceptionToStringLog(ex));
            }
        }
        /////////////////////////


        private void JqbMinuteOneBeforTodayInsertForWaiPan(int label, List<ObrivexHistory> jqbHistoryList) {
              // Merges a batch into the before-today list for the label. Cached bars win on an
              // equal mtime, so existing entries are never overwritten.
              try {
                // The indexer throws when the label has no before-today list. This method never
                // creates one.
                Dictionary<uint,ObrivexHistory> dic = StockReportConverter.JqbHistoryListToDict(jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label]);

                foreach (ObrivexHistory jqbHistory in jqbHistoryList) {
                    if (!dic.ContainsKey(jqbHistory.mtime)) {
                        dic.Add(jqbHistory.mtime,jqbHistory);
                    }
                }

                // The sort is needed because the new bars may be older or newer than the cached
                // ones.
                dic = JqbDictHelp.JqbDictSortByKey(dic);

                jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label] = dic.Values.ToList();
            }
            catch (Exception ex) {
                Debug.WriteLine(ClientMethod.JqbGetExceptionToStringLog(ex));
            }
        }

        /// <summary>
        /// Prepends the batch without checking mtimes, so the batch must be older than everything
        /// cached and free of overlap. Otherwise the list loses its order or holds duplicates.
        /// </summary>
#if OTHER_VERSION
        private void JqbMinuteOneBeforTodayInsert(int label, List<ObrivexHistory> jqbHistoryList) { //分钟数据
            try {
                // Creates the list on first use so the InsertRange below always has a target.
                if (!jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.ContainsKey(label)) //如果不含有
                {
                    jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.Add(label, new List<ObrivexHistory>());
                }

                jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label].InsertRange(0, jqbHistoryList);
            }
            catch (Exception ex) {
                Debug.WriteLine(ClientMethod.JqbGetExceptionToStringLog(ex));
            }
        }
#endif

        /// <summary>
        /// Day bars are decoded by different routines depending on IsInternationalQuote for the
        /// label.
        /// </summary>
        private static void JqbGetHistoryDayBytesMul(byte[] bytesGet, int label) {
            try {
                if (!LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(label)) //判读label是不是期货类型
                {
                    JqbDayHistoryUtility.JqbCoreMainScheduleAF(bytesGet, label);
                }

                else {
                    JqbDayHistoryUtility.JqbCoreMainScheduleQiHuoAF(bytesGet, label);
                }
            }
            catch (Exception ex) {
                Debug.WriteLine(ClientMethod.JqbGetExceptionToStringLog(ex));
            }
        }

        /// <summary>
        /// First stores the day bars, then refreshes the newest quote from the last bar when that
        /// bar is newer.
        /// </summary>
#if OTHER_VERSION
        private void JqbGetHistoryDayListForWaiPanMul(List<ObrivexHistory> jqbHistoryList, int label) {
            try {
                if (JqbTypeHelpClass.IsInternationalQuote(label)) {
                    JqbSetQihuoHistoryDayDict(label, ClientMethod.JqbGetDictionaryHelpClassByMtime(jqbHistoryList));
                }

                else {
                    JqbSetHistoryDayDict(label, ClientMethod.ConvertHistoryList(jqbHistoryList));
                }

                if (!JqbTypeHelpClass.IsInternationalQuote(label)) {
                    if ((jqbHistoryList.Count > 0) && Window1.jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                    {
                        // The stored quote is also replaced when its mtime is outside
                        // 604800..4294362495, whatever the bar's time.
                        if ((jqbHistoryList.Last().mtime > ClientMethod.JqbGetJavaMkTime(Window1.jqbReportStuctsAllNewestDictionary[label].mtime)) || Window1.jqbReportStuctsAllNewestDictionary[label].mtime < 604800u || Window1.jqbReportStuctsAllNewestDictionary[label].mtime > 4294362495u)
                        {
                            // The fields are copied from the last bar one by one into the existing
                            // object, so other holders of that object see the change.
                            Window1.jqbReportStuctsAllNewestDictionary[label].mtime = jqbHistoryList.Last().mtime;
                            Window1.jqbReportStuctsAllNewestDictionary[label].mfOpen = jqbHistoryList.Last().mfOpen;
                            Window1.jqbReportStuctsAllNewestDictionary[label].mfHigh = jqbHistoryList.Last().mfHigh;
                            Window1.jqbReportStuctsAllNewestDictionary[label].mfLow = jqbHistoryList.Last().mfLow;
                            Window1.jqbReportStuctsAllNewestDictionary[label].mfNewPrice = jqbHistoryList.Last().mfClose;
                            Window1.jqbReportStuctsAllNewestDictionary[label].mfVolume = jqbHistoryList.Last().mfVolume;
                            Window1.jqbReportStuctsAllNewestDictionary[label].mfAmount = jqbHistoryList.Last().mfAmount;

                            var jqbReportList = new List<ObrivexReport>(1);
                            jqbReportList.Add(Window1.jqbReportStuctsAllNewestDictionary[label]);
                            // The refreshed quote is passed on as a one-item list.
                            dog(jqbReportList);
                        }
                    }
                }

                else {
                    if (jqbHistoryList.Count > 0 && Window1.jqbQihuoAllNewestDict.ContainsKey(label))
                    {
                        // Same rule as above: take the bar when it is newer, or when the stored
                        // mtime is out of range.
                        if ((jqbHistoryList.Last().mtime > ClientMethod.JqbGetJavaMkTime(Window1.jqbQihuoAllNewestDict[label].mtime)) || Window1.jqbQihuoAllNewestDict[label].mtime < 604800u || Window1.jqbQihuoAllNewestDict[label].mtime > 4294362495u)
                        {
                            Window1.jqbQihuoAllNewestDict[label].mtime = jqbHistoryList.Last().mtime;
                            Window1.jqbQihuoAllNewestDict[label].mfOpen = jqbHistoryList.Last().mfOpen;
                            Window1.jqbQihuoAllNewestDict[label].mfHigh = jqbHistoryList.Last().mfHigh;
                            Window1.jqbQihuoAllNewestDict[label].mfLow = jqbHistoryList.Last().mfLow;
                            Window1.jqbQihuoAllNewestDict[label].mfNewPrice = jqbHistoryList.Last().mfClose;
                            // The cast to int drops any fractional part and wraps values beyond
                            // the int range.
                            Window1.jqbQihuoAllNewestDict[label].mfVolume = (int)jqbHistoryList.Last().mfVolume;
                            // The bar's amount is stored as the settle price of this quote.
                            Window1.jqbQihuoAllNewestDict[label].settlePrice = jqbHistoryList.Last().mfAmount;

                            var jqbQiHuoList = new List<ObrivexQiHuo>(1);
                            jqbQiHuoList.Add(Window1.jqbQihuoAllNewestDict[label]);
                            dog5400(jqbQiHuoList);
                        }
                    }
                }
            }
            catch (Exception ex) {
                Debug.WriteLine(ClientMethod.JqbGetExceptionToStringLog(ex));
            }
        }
#endif
    }
}
