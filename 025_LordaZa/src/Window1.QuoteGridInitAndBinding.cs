using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using SolbeTix;
using ObservableClass;
using System.Windows.Threading;

using LorvaRia;
using GalleRix;
namespace LordaZa
{
    public partial class Window1 : CustomWindow,
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback
        , IbLoginSer4.IMySubscriptionServiceCallback
    {
#if OTHER_VERSION
        /// <summary>
        /// 按数据类型处理收到的历史数据，需要时重绘图形
        /// </summary>
        private void ObrivexRecivedHistoryDataMethodForIb(List<ObrivexHistory> obrivexHistoryList, int label, string labelForTuXing, bool reDrawBool, int leiXingForData)
        {
            try
            {
                #region 对每一种数据处理
                int k = leiXingForData;
                switch (k)
                {
                    // Kind 1: merge the incoming bars with the cached bars for this label, keyed
                    // by mtime, and store them back in ascending mtime order. Nothing happens when
                    // the incoming list is empty.
                    case 1:
                        {
                            if (obrivexHistoryList.Count > 0)
                            {
                                // Without a redraw the merge always runs. With a redraw it runs
                                // only when the form already has a reference date and the first
                                // incoming bar falls on that same day after FeiChangJinRiShouWei.
                                // Otherwise the cache stays as it is.
                                if (!reDrawBool ||
                                    (kShowLastWeiZiForBeforTodayIndexHelp.ContainsKey(labelForTuXing) && ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.FeiChangJinRiShouWei(obrivexHistoryList.First().mtime) == ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.FeiChangJinRiShouWei(ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.DateTimeToMtime(kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing]))))
                                {
                                    #region>>>
                                    // Incoming bars go in first. So when an mtime appears in both
                                    // the new and the cached data, the new bar wins. A duplicate
                                    // mtime inside the incoming list keeps its first occurrence.
                                    Dictionary<uint, ObrivexHistory> obrivexHistoryDictTmp = new Dictionary<uint, ObrivexHistory>();
                                    foreach (ObrivexHistory histTmp in obrivexHistoryList)
                                    {
                                        if (!obrivexHistoryDictTmp.ContainsKey(histTmp.mtime))
                                            obrivexHistoryDictTmp.Add(histTmp.mtime, histTmp);
                                    }
                                    //把老数据转移过来
                                    if (!jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.ContainsKey(label))
                                        jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.Add(label, new List<ObrivexHistory>());
                                    // Cached bars only fill in the mtimes the new batch lacks. For
                                    // example, with new mtimes {10,20} and cached {5,10}, the
                                    // result is 5, 10 (new), 20.
                                    foreach (ObrivexHistory histTmp in jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label])
                                    {
                                        if (!obrivexHistoryDictTmp.ContainsKey(histTmp.mtime))
                                            obrivexHistoryDictTmp.Add(histTmp.mtime, histTmp);
                                    }
                                    // The dictionary gives no order guarantee, so the merged bars
                                    // are sorted by mtime before they replace the cached list.
                                    var pairs = from pair in obrivexHistoryDictTmp
                                                orderby pair.Key
                                                select pair;

                                    List<ObrivexHistory> obrivexHistoryListTmp = new List<ObrivexHistory>();
                                    foreach (KeyValuePair<uint, ObrivexHistory> kvp in pairs)
                                    {
                                        obrivexHistoryListTmp.Add(kvp.Value);
                                    }
                                    // The key was added above if it was missing, so this test
                                    // always holds here.
                                    if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.ContainsKey(label))//将数据更新到最新的
                                        jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label] = obrivexHistoryListTmp;
                                    #endregion<<<
                                }
                            }
                        }
                        break;
                    case 2:
                        {
                            // Kind 2: append to today's report list for this label only the
                            // reports whose mtime is not already there. The label must already
                            // have an entry in jqbReportForClientDictToday, or the indexer
                            // throws and the outer catch logs it.
                            List<ObrivexReportForClientDict> obrivexReportListTmp = ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.HistoryListToReportList(obrivexHistoryList);
                            // The lookup is built once from the list as it was before this loop. A
                            // duplicate mtime within the incoming batch is therefore appended more
                            // than once.
                            Dictionary<uint, ObrivexReportForClientDict> obrivexReportDictTmp = ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.ReportListToDictByMtime(jqbReportForClientDictToday[label]);
                            foreach (ObrivexReportForClientDict reportTmp in obrivexReportListTmp)
                            {
                                if (!obrivexReportDictTmp.ContainsKey(reportTmp.mtime))
                                    jqbReportForClientDictToday[label].Add(reportTmp);
                            }
                        }
                        break;
                    // Kind 3: the incoming list either replaces the cached bars outright or goes
                    // to RecivedHistoryDataMethodWhenTimeHappenChanged. No merge is done here.
                    case 3:
                        {
                            if (obrivexHistoryList.Count > 0)
                            {
                                if (!reDrawBool)
                                {
                                    uint lastMtime = ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.GetLastMtimeByLabel(label);
                                    DateTime firstTime = ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.MtimeToDateTime(ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.FeiChangJinRiShouWei(obrivexHistoryList.First().mtime));
                                    // The batch is taken as-is only when the last mtime for the
                                    // label equals 12 hours after the first bar's day value. The
                                    // batch then belongs to the day already held.
                                    if (lastMtime == ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.DateTimeToMtime(firstTime.AddHours(12)))
                                    {
                                        jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label] = obrivexHistoryList;
                                    }
                                    else
                                    {
                                        ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.RecivedHistoryDataMethodWhenTimeHappenChanged(this, label, obrivexHistoryList);
                                    }
                                }
                                else if (!reDrawBool || kShowLastWeiZiForBeforTodayIndexHelp.ContainsKey(labelForTuXing))
                                {
                                    // When redrawing, a straight replace needs both of these: the
                                    // label matches the form's label, and the form's reference
                                    // date is today.
                                    if (ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.IsLabelForTuXing(label, labelForTuXing) && kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing] == DateTime.Today)
                                    {
                                        jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label] = obrivexHistoryList;
                                    }
                                    else
                                    {
                                        ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.RecivedHistoryDataMethodWhenTimeHappenChanged(this, label, obrivexHistoryList);
                                    }
                                }
                            }
                        }
                        break;
                    // Kind 5 passes the bars to the financial-data handler. Kind 6 and unknown
                    // kinds change no cache, but they still redraw and update the status bar
                    // below.
                    case 5:
                        {
                            ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.HistoryCaiWuRecevingEndForJb(this, obrivexHistoryList, label);
                        }
                        break;
                    case 6:
                        break;
                    default:
                        break;
                }

                // The redraw runs after the cache update, so the chart is drawn from the merged or
                // replaced data.
                if (reDrawBool)
                {
                    ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.RedrawLineForImageForJbIbByLabelTimer(this, labelForTuXing);
                }
                // The count shows the size of the incoming batch, not the size of the cache after
                // the merge.
                statusBarLabelForDongTaiZiXun.Content = (""+"当前历史数据:" + obrivexHistoryList.Count + "-" + DateTime.Now.ToString());
                #endregion
            }
            catch (Exception exp)
            {
                // Any failure is only logged. A cache change already made before the exception is
                // kept.
                messageHelpClass.CustomerReceiveSystemLogMsg(exp.Message);
            }
        }

#endif

        /// <summary>The sector group that holds every favourite (the sector pane's "全部").</summary>
        private const string BanKuaiQuanBu = "全部";

        /// <summary>
        /// 行情列表初始化: the label list of the quote table is every favourite (all of them also go
        /// into the "全部" group), and the table of the current display mode gets one empty row per
        /// label; the quotes fill the rows as they arrive.
        /// </summary>
        private void ObrivexGridDataInit()
        {
            try
            {
                // Both grids are emptied first. Only the one that matches the current display mode
                // is refilled with rows, so the other stays empty.
                jqbGridViewObservableCollection.Clear();
                jqbGridViewObserCollForQihuo.Clear();
                jqbLabelListForShowTmp = new List<int>();
                if (!obrivexBanKuaiFeiLeiDictClient.ContainsKey(BanKuaiQuanBu))
                {
                    obrivexBanKuaiFeiLeiDictClient[BanKuaiQuanBu] = new List<int>();
                }
                // Every favourite instrument is added to the "全部" group if it is not there yet.
                foreach (KeyValuePair<int, MyLovePingZhongClass.MyLovePingZhong> kv in myLovePingZhongDict)
                {
                    if (!obrivexBanKuaiFeiLeiDictClient[BanKuaiQuanBu].Contains(kv.Key))
                    {
                        obrivexBanKuaiFeiLeiDictClient[BanKuaiQuanBu].Add(kv.Key);
                    }
                }
                // The row order of the grid comes from this label list. Later code finds a label's
                // row by its index in this list, so the two must keep the same length and order.
                jqbLabelListForShowTmp.AddRange(obrivexBanKuaiFeiLeiDictClient[BanKuaiQuanBu]);

                if (jqbHangqingbiaoStatus == jqbConstClass.JqbAppNameMiaoJing)
                {
                    for (int i = 0; i < jqbLabelListForShowTmp.Count; i++)
                    {
                        jqbGridViewObservableCollection.Add(new JqbReportObservableClass());
                    }
                }
                if (jqbHangqingbiaoStatus == jqbConstClass.JqbAppNameQiHuo)
                {
                    for (int i = 0; i < jqbLabelListForShowTmp.Count; i++)
                    {
                        jqbGridViewObserCollForQihuo.Add(new JqbQiHuoObservableClass());
                    }
                }
            }
            catch (Exception exp)
            {
                CJqbErrorLog.SaveErrorLog(exp.ToString());
            }
        }

        /// <summary>
        /// 行情表按股票、期货的状态绑定数据: the quote table shows the stock rows in stock mode and the
        /// futures rows otherwise. (The binding helpers of another version, LordaZaMethodHelpClass,
        /// exist nowhere.)
        /// </summary>
        public void ObrivexBindingDataGridForGupiaoandQihuoStatus()
        {
            try
            {
                if (jqbHangqingbiaoStatus == jqbConstClass.JqbAppNameMiaoJing)
                {
                    jqbdataGrid1ForHangQingBiao.ItemsSource = jqbGridViewObservableCollection;
                }
                else
                {
                    jqbDataGridDisplayMethod(jqbdataGrid1ForHangQingBiao, jqbGridViewObserCollForQihuo);
                }
            }
            catch (Exception exp)
            {
                CJqbErrorLog.SaveErrorLog(exp.ToString());
            }
        }

#if OTHER_VERSION
        // Uncalled piece of another version (README, "Left out of the build"): the stocks' financial
        // columns from obrivexCaiWuDataDict and ObrivexCaoZuoClassLiabrary, which exist nowhere.
        /// <summary>
        /// ObrivexDatagridBindingCaiwuForGupiao
        /// </summary>
        private void ObrivexDatagridBindingCaiwuForGupiao()
        {//此处主要是对股票的财务系列的处理
            try
            {

                if (jqbHangqingbiaoStatus == ObrivexCaoZuoClassLiabrary.ObrivexCaoZuoClass.he_show_gupiao_shishi_hangqingshuju)
                {
                    // Each label's row is found by its position in jqbLabelListForShowTmp.
                    // This relies on the stock grid having been built from that same list. If a
                    // label appears twice, IndexOf always points to its first row.
                    foreach (int i in jqbLabelListForShowTmp)
                    {
                        // Labels with no financial record keep whatever values their row already
                        // has.
                        if (obrivexCaiWuDataDict.ContainsKey(i))
                        {
                            jqbGridViewObservableCollection[jqbLabelListForShowTmp.IndexOf(i)].CwMeiGuShouYi = (Single)obrivexCaiWuDataDict[i].CwMeiGuShouYi;
                            jqbGridViewObservableCollection[jqbLabelListForShowTmp.IndexOf(i)].CwMeiGuZhiChan = (Single)obrivexCaiWuDataDict[i].CwMeiGuZhiChan;
                            // The amount fields are divided by 10000 and rounded to 3 decimals.
                            // For example, 123456789 becomes 12345.68 after the float division,
                            // since Single keeps only about 7 significant digits.
                            jqbGridViewObservableCollection[jqbLabelListForShowTmp.IndexOf(i)].CsZhuYinShouRu = (Single)Math.Round((Single)obrivexCaiWuDataDict[i].CsZhuYinShouRu / 10000, 3);
                            jqbGridViewObservableCollection[jqbLabelListForShowTmp.IndexOf(i)].CwTouZiShouYi = (Single)Math.Round((Single)obrivexCaiWuDataDict[i].CwTouZiShouYi / 10000, 3);
                            jqbGridViewObservableCollection[jqbLabelListForShowTmp.IndexOf(i)].CwJinLiRun = (Single)Math.Round((Single)obrivexCaiWuDataDict[i].CwJinLiRun / 10000, 3);
                            jqbGridViewObservableCollection[jqbLabelListForShowTmp.IndexOf(i)].CwZhongGuBen = (Single)Math.Round((Single)obrivexCaiWuDataDict[i].CwZhongGuBen / 10000, 3);
                            jqbGridViewObservableCollection[jqbLabelListForShowTmp.IndexOf(i)].CwLiuTongGuBen = (Single)Math.Round((Single)obrivexCaiWuDataDict[i].CwLiuTongGuBen / 10000, 3);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                messageHelpClass.CustomerReceiveSystemLogMsg(exp.Message);
            }

        }
#endif
    }

}
