using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using SolbeTix;
using ObservableClass;
using ObrivexQiHuoClass;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        //记录每天的1分钟历史记录
        public static Dictionary<int, List<ObrivexHistory>> jqbHistoryMinuteOneZhouQiDataDictOfListOfToday = new Dictionary<int, List<ObrivexHistory>>();

        /// <summary>
        /// 存储轮询效率辅助判断数据，现在一方面用于轮询辅助判断数据，另一方面用于记录状态，如日期标签上的涨幅显示
        /// </summary>
        public static Dictionary<string, List<string>> rowDefStatueDictOfListHelp = new Dictionary<string, List<string>>();
        public Dictionary<string, ObrivexLinesDataObservableCollection> jqbRectsDateDictOfObservableCollection = new Dictionary<string, ObrivexLinesDataObservableCollection>();
        public Dictionary<string, List<ObrivexHistory>> jqbHistoryDateOfShowForRectsDateDict = new Dictionary<string, List<ObrivexHistory>>();

        /// <summary>
        /// 专为辅助绘图建立的数据处理数据集合，上面推倒线，下面是低的线，只保留五根，目前用于处理K线图的上下辅助线
        /// </summary>
        public Dictionary<string, ObrivexLinesDataObservableCollection> jqbLinesDateDictOfObservableCollectionForKHightLow = new Dictionary<string, ObrivexLinesDataObservableCollection>();
        //用于辅助绘图建立的储存上下辅助线比较大小问题，原先的最低数据和最大数据，第一个绘图文件夹名称，第二个为最高数据和最低数据
        public Dictionary<string, List<List<float>>> kShowCanvansJqbHistoryHightLowDictOfListStoreHelp = new Dictionary<string, List<List<float>>>();

        /// <summary>
        /// 新建的用来存放K线图绘制中使用的每个区要显示的主力单元格数，随时显示
        /// </summary>
        public static Dictionary<string, int> kShowDanYuanNumDictHelp = new Dictionary<string, int>();
        /// <summary>
        /// 最后记录的不等于零的偏移数
        /// </summary>
        public Dictionary<string, int> kShowLastWeiZiDictHelp = new Dictionary<string, int>();


        #region JqbTuXinMinuteOneGengxin
        /// <summary>
        /// 绘图时候需用到的辅助变量
        /// </summary>
#if OTHER_VERSION
        void JqbTuXinMinuteOneGengxin(Dictionary<int, ObrivexReport> jqbReportListToDictTmp)
        {
            // Any exception in the pass is only written to the console, and the panels after the
            // failing one are not visited until the next call.
            try
            {
                // Each key is a panel name, and GetItemKeyFromGpMark maps it to the integer key
                // used by the report dictionary and by today's one-minute history.
                foreach (var item in jqbRectsDateDictOfObservableCollection)
                {
                    string itemRectName = item.Key;
                    int ItemKey = GetItemKeyFromGpMark(itemRectName);
                    // Panels whose security has no entry in this batch of reports are left
                    // untouched.
                    if (jqbReportListToDictTmp.ContainsKey(ItemKey))
                    {
                        ObrivexReport JqbReportTmp = jqbReportListToDictTmp[ItemKey];
                        //检查是否收盘，当前是否在交易时间段内
                        if (CheckIsTradedNow(GetContentInfBorderDateName(itemRectName)))
                        {
                            // A panel that already has bars is updated in place. An empty panel
                            // falls to the else branch and is rebuilt.
                            if (jqbRectsDateDictOfObservableCollection[itemRectName].Count >= 1)
                            {
                                // The panel is updated only when three things hold: its first
                                // status entry is not "GXG1", its last recorded offset is zero,
                                // and the report time is later than the value returned by
                                // GetJituanCurrentZhouQiUint. The lookups assume the panel already
                                // has entries in the status and offset dictionaries, otherwise
                                // they throw.
                                if (rowDefStatueDictOfListHelp[itemRectName][0] != "GXG1" && kShowLastWeiZiDictHelp[itemRectName] == 0 && JqbReportTmp.mtime > GetJituanCurrentZhouQiUint())
                                {
                                    System.Windows.Controls.ContentControl currentRectInf = GetContentInfBorderDateName(itemRectName);
                                    // The panel is rebuilt when it holds as many bars as its unit
                                    // count, or when the latest minute's high is above the stored
                                    // high ([0]) or its low is below the stored low ([1]). This
                                    // keeps new bars inside the panel's width and its price range.
                                    if (jqbRectsDateDictOfObservableCollection[itemRectName].Count >= kShowDanYuanNumDictHelp[itemRectName] ||
                                        jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfHigh > 
                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[itemRectName].First()[0] 
                                        || jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfLow <
                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[itemRectName].First()[1])
                                    {
                                        ParkJqbTuXinMinuteOne(itemRectName, false);                                        
                                        RestartJqbTuXinMinuteOne(currentRectInf, ItemKey, itemRectName, false);
                                    }
                                    else
                                    {
                                        // Both times are cut to whole minutes before they are
                                        // compared. For example, 125 / 60 = 2 and 185 / 60 = 3, so
                                        // the difference is 1 and a new bar is appended. Times 120
                                        // and 179 both give 2, so the difference is 0 and the last
                                        // bar is updated.
                                        uint tmpTickTime = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mtime;
                                        int tickMinute = (int)(tmpTickTime / 60);
                                        int shownMinute = (int)(jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mtime / 60);
                                        int fanchai = tickMinute - shownMinute;
                                        if (fanchai == 0)
                                        {
                                            // ObrivexHistory is a class, since its fields are assigned
                                            // through Last(). These lines copy the fields onto the
                                            // last displayed bar object, and this must happen
                                            // before AlterK60Line reads the data for that index.
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mfAmount = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfAmount;
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mfClose = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfClose;
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mfHigh = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfHigh;
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mfLow = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfLow;
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mfOpen = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfOpen;
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mfVolume = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfVolume;
                                            // The last index redraws only the newest bar, because
                                            // a difference of 0 means the tick falls in the minute
                                            // already shown.
                                            int lastBarIndex = jqbRectsDateDictOfObservableCollection[itemRectName].Count - 1;
                                            //绘制的时候是绘制第几个，确定节点位置，绘制的时候从ObrivexLinesDataObservableCollection取数据
                                            AlterK60Line(itemRectName, lastBarIndex);
                                            // The last argument is false here because no bar was
                                            // added.
                                            ShowK60LineTuxin(itemRectName, "GXG1", false);
                                        }
                                        else if (fanchai == 1)
                                        {
                                            // This adds the same instance that today's history
                                            // holds, so later changes to either one are seen in
                                            // both.
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Add(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last());
                                            // The index must be read after these CopyFrom calls,
                                            // because the new bar has to be counted before it is
                                            // drawn.
                                            jqbRectsDateDictOfObservableCollection[itemRectName].CopyFrom(new ObrivexLinesDataObservableCollection());
                                            jqbLinesDateDictOfObservableCollectionForKHightLow[itemRectName].CopyFrom(new ObrivexLinesDataObservableCollection());
                                            int lastBarIndex = jqbRectsDateDictOfObservableCollection[itemRectName].Count - 1;
                                            // The new last index is the bar that was just
                                            // appended.
                                            AlterK60Line(itemRectName, lastBarIndex);
                                            // Labels are redrawn only on an append, since the bar
                                            // count has changed.
                                            ShowK60LineLabelName(itemRectName);
                                            ShowK60LineTuxin(itemRectName, "GXG1", true);
                                        }
                                        else
                                        {
                                            // A gap of more than one minute, or a time that goes
                                            // backwards, cannot be patched bar by bar, so the
                                            // whole panel is rebuilt.
                                            ParkJqbTuXinMinuteOne(itemRectName, false);
                                            RestartJqbTuXinMinuteOne(currentRectInf, ItemKey, itemRectName, false);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An empty panel has no last bar to compare against, so it is
                                // always rebuilt from today's history.
                                if (jqbRectsDateDictOfObservableCollection[itemRectName].Count == 0)
                                {
                                    System.Windows.Controls.ContentControl currentRectInf =
                                        GetContentInfBorderDateName(itemRectName);
                                    // ParkJqbTuXinMinuteOne is called before
                                    // RestartJqbTuXinMinuteOne in every rebuild path, and that
                                    // order is kept in all four places.
                                    ParkJqbTuXinMinuteOne(itemRectName, false);
                                    RestartJqbTuXinMinuteOne(currentRectInf, ItemKey, itemRectName, false);
                                }

                            }
                        }
                    }

                }
            }
            catch (Exception erexe)
            {
                Console.WriteLine(erexe.ToString());

            }
        }
#endif
        #endregion

        #region JqbTuXinMinuteOneGengxin QiHuo
        /// <summary>
        /// 绘图时候需用到的辅助变量
        /// </summary>
        internal void JqbTuXinMinuteOneGengxin(Dictionary<int, ObrivexQiHuo> jqbQihuoDict)
        {
            // This is the futures counterpart of the stock method above, with the same steps keyed
            // by the futures dictionary. Any exception ends the pass and is only logged.
            try
            {
                foreach (var item in jqbRectsDateDictOfObservableCollection)
                {
                    string itemRectName = item.Key;
                    int ItemKey = JqbGetLabelFromLabelTuXing(itemRectName);
                    // Panels with no futures entry in this batch are skipped.
                    if (jqbQihuoDict.ContainsKey(ItemKey))
                    {
                        ObrivexQiHuo JqbReportTmp = jqbQihuoDict[ItemKey];
                        // Only a chart on show is patched (its document, as Window1.RelayPushChartUpdate checks).
                        if (ParentContrledChend(itemRectName).IsVisible)
                        {
                            if (jqbRectsDateDictOfObservableCollection[itemRectName].Count >= 1)
                            {
                                // The same three gates as for stocks apply: status not "GXG1",
                                // offset zero, and the tick later than the current period value.
                                if (rowDefStatueDictOfListHelp[itemRectName][0] != "GXG1" && kShowLastWeiZiDictHelp[itemRectName] == 0 && JqbReportTmp.mtime > DateTime.Now.TimeOfDay.TotalMilliseconds)
                                {
                                    System.Windows.Controls.ContentControl currentRectInf = ParentContrledChend(itemRectName);
                                    // Rebuild when the unit count is reached or the latest high or
                                    // low leaves the stored range ([0] is the high, [1] is the
                                    // low).
                                    if (jqbRectsDateDictOfObservableCollection[itemRectName].Count >= kShowDanYuanNumDictHelp[itemRectName] ||
                                        jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfHigh > 
                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[itemRectName].First()[0] 
                                        || jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfLow <
                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[itemRectName].First()[1])
                                    {
                                        Holders.CreateContextMenuForTuXinOnCanvas.Update(this, itemRectName, false);
                                        Holders.InitZhouQiTu.Draw(this, currentRectInf, ItemKey, itemRectName, false);
                                    }
                                    else
                                    {
                                        // Minute bucketing works as above. For example, 3599 / 60
                                        // = 59 and 3600 / 60 = 60, so the difference is 1 and a
                                        // bar is appended.
                                        uint tmpTickTime = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mtime;
                                        int tickMinute = (int)(tmpTickTime / 60);
                                        int shownMinute = (int)(jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mtime / 60);
                                        int fanchai = tickMinute - shownMinute;
                                        if (fanchai == 0)
                                        {
                                            // The field copy must come before the redraw of the
                                            // last bar.
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mfAmount = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfAmount;
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mfClose = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfClose;
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mfHigh = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfHigh;
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mfLow = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfLow;
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mfOpen = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfOpen;
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Last().mfVolume = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last().mfVolume;
                                            ObrivexReDrawCanvas(itemRectName);
                                        }
                                        else if (fanchai == 1)
                                        {
                                            // This stores the shared history instance rather than
                                            // a copy.
                                            jqbHistoryDateOfShowForRectsDateDict[itemRectName].Add(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[ItemKey].Last());
                                            jqbRectsDateDictOfObservableCollection[itemRectName].Add(new ObrivexLinesDataClass());
                                            jqbLinesDateDictOfObservableCollectionForKHightLow[itemRectName].Add(new ObrivexLinesDataClass());
                                            // The view sits at the newest bar (offset 0), so the
                                            // redraw shows the appended bar.
                                            ObrivexReDrawCanvas(itemRectName);
                                        }
                                        else
                                        {
                                            // Any difference other than 0 or 1 forces a full
                                            // rebuild.
                                            Holders.CreateContextMenuForTuXinOnCanvas.Update(this, itemRectName, false);
                                            Holders.InitZhouQiTu.Draw(this, currentRectInf, ItemKey, itemRectName, false);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An empty futures panel is always rebuilt.
                                if (jqbRectsDateDictOfObservableCollection[itemRectName].Count == 0)
                                {
                                    System.Windows.Controls.ContentControl currentRectInf =
                                        ParentContrledChend(itemRectName);
                                    Holders.CreateContextMenuForTuXinOnCanvas.Update(this, itemRectName, false);
                                    Holders.InitZhouQiTu.Draw(this, currentRectInf, ItemKey, itemRectName, false);
                                }

                            }
                        }
                    }

                }
            }
            catch (Exception erexe)
            {
                Console.WriteLine(erexe.ToString());

            }
        }
        #endregion

    }
}
