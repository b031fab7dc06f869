/*
 * Handles quote data for the Window1 grid: relay service callbacks hand in byte payloads, which
 * are parsed into ObrivexReport lists, merged into jqbReportStuctsAllNewestDictionary, reduced to
 * one report per mlabel and passed to JqbLovePinZhongReportDictGengxin and
 * JqbTuXin15MinuteGengxin. Parsing and merging run while holding the jqbLockForRecData monitor,
 * and UI work is queued onto m_Context with Post so it runs on that context rather than on the
 * service thread. JqbGuPiaoRecedDataMainMethod takes a parsed list through position, order, minute
 * and day computations and then updates per-instrument tick volumes in jqbXianShouDict. The
 * remaining members build the grid's context menu and read or insert grid rows, choosing the
 * report or futures row type from jqbHangqingbiaoStatus. Most methods catch and log their own
 * exceptions through LogHelp instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.ServiceModel;
using System.Threading;
using SolbeTix;
using ObservableClass;
using System.Collections;
using System.Windows.Controls;
using LorvaRia;
namespace LordaZa
{
    public partial class Window1 : CustomWindow,
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Sector keys in the order the menu was last built; position i matches the numeric suffix
        /// of the i-th menu header. It must be assigned before JqbCreateContextMenuOnDataGridMul
        /// runs, because that method clears it rather than creating it; a null list ends in the
        /// logged catch with an empty menu already attached.
        /// </summary>
        private List<string> jqbZiDingYiBanKuaiList;

        #region 右键菜单 
        /// <summary>
        /// Rebuilds the grid context menu from scratch on each call, with one item per sector key
        /// in obrivexBanKuaiFeiLeiDictClient.
        /// </summary>
        void JqbCreateContextMenuOnDataGridMul()
        {
            try
            {
                // The fresh menu is attached before any item is added, so the previous menu and
                // its item handlers are dropped, and a failure later in the loop still leaves the
                // items added so far on the grid.
                var contextMenu = new ContextMenu();
                jqbdataGrid1ForHangQingBiao.ContextMenu = contextMenu;

                //一级菜单
                var jqbBanKuaiTmpDict = new Dictionary<string, MenuItem>();

                //二级菜单 只是将自己的菜单里面增加一个切换板块的菜单
                jqbZiDingYiBanKuaiList.Clear();
                foreach (var item in obrivexBanKuaiFeiLeiDictClient)
                {
                    jqbZiDingYiBanKuaiList.Add(item.Key);
                }
                for (int i = 0; i < jqbZiDingYiBanKuaiList.Count; i++)
                {
                    // Keys also key this dictionary, so a repeated key would throw here and stop
                    // the loop after the items already added.
                    jqbBanKuaiTmpDict.Add(jqbZiDingYiBanKuaiList[i], new MenuItem());
                    contextMenu.Items.Add(jqbBanKuaiTmpDict[jqbZiDingYiBanKuaiList[i]]);
                    // The header shows a constant plus the position, not the key: with keys A and
                    // B the headers end in 0 and 1.
                    jqbBanKuaiTmpDict[jqbZiDingYiBanKuaiList[i]].Header = jqbConstClass.VaribaleFortianJiaBtnInMenuItem + i.ToString();
                    // The Name starts from the new item's default name, so it ends as the constant
                    // followed by the sector key; the key is carried here rather than in the
                    // header.
                    jqbBanKuaiTmpDict[jqbZiDingYiBanKuaiList[i]].Name = jqbBanKuaiTmpDict[jqbZiDingYiBanKuaiList[i]].Name + jqbConstClass.JqbCellButton20150114 + jqbZiDingYiBanKuaiList[i];
                    // Every item shares GridViewContextMenu_Click; items differ only in Header and
                    // Name.
                    jqbBanKuaiTmpDict[jqbZiDingYiBanKuaiList[i]].Click += new RoutedEventHandler(GridViewContextMenu_Click);
                }
            }
            catch (Exception ee)
            {
                LogHelp.LogError(ee.ToString());
            }
        }
        #endregion

        #region item_click
        /// <summary>
        /// Reads FLabelGridView from row i of ilist, casting the row to the report or futures type
        /// according to jqbHangqingbiaoStatus. The label argument is the fallback: it comes back
        /// unchanged when the status matches neither mode, and also when indexing or the cast
        /// throws, since that exception is logged and caught.
        /// </summary>
        int JqbGetLabelFromDatagridMult(IList ilist, int i, int label)
        {
            try
            {
                //如果是香港报价标志位点击的
                if (jqbHangqingbiaoStatus
                    == SolbeTix.jqbConstClass.JqbAppNameMiaoJing)
                {
                    var reportobservclassTmp = new ObservableClass.JqbReportObservableClass();
                    reportobservclassTmp = (ObservableClass.JqbReportObservableClass)(ilist[i]);
                    label = reportobservclassTmp.FLabelGridView;
                }

                //如果是期货报价标志位点击的
                if (jqbHangqingbiaoStatus
                    == SolbeTix.jqbConstClass.JqbAppNameQiHuo)
                {
                    ObservableClass.JqbQiHuoObservableClass jqbQihuoClassTmp = new ObservableClass.JqbQiHuoObservableClass();
                    jqbQihuoClassTmp = (ObservableClass.JqbQiHuoObservableClass)(ilist[i]);
                    label = jqbQihuoClassTmp.FLabelGridView;
                }
                return label;
            }
            catch (Exception ee)
            {
                LogHelp.LogError(ee.ToString());
                return label;
            }
        }
        #endregion

        #region 快捷键
        private void listViewForGridView_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Puts label at the front of jqbLabelListForShowTmp if absent, then adds a blank row
        /// carrying that label at the top of the collection for the current mode and refreshes the
        /// grid.
        /// </summary>
        void JqbDataGridLabelAdd(int label)
        {
            try
            {
                //行购物车更新
                if (jqbLabelListForShowTmp == null)
                {
                    // With no label list nothing happens at all, not even the row insert.
                    return;
                }
                if (!jqbLabelListForShowTmp.Contains(label))
                {
                    // Only the label list is guarded against repeats; the row insert below runs
                    // whether or not the label was already present.
                    jqbLabelListForShowTmp.Insert(0, label);
                }

                //数值
                if (jqbHangqingbiaoStatus
                    == SolbeTix.jqbConstClass.JqbAppNameMiaoJing)
                {
                    //1 rep更新
                    jqbGridViewObservableCollection.Insert(0, new ObservableClass.JqbReportObservableClass());
                    ((ObservableClass.JqbReportObservableClass)jqbGridViewObservableCollection[0]).FLabelGridView = label;

                }

                // The two mode checks are independent; if the status is neither mode, only the
                // label list changes before the refresh.
                if (jqbHangqingbiaoStatus
                    == SolbeTix.jqbConstClass.JqbAppNameQiHuo)
                {
                    //1 rep更新
                    jqbGridViewObserCollForQihuo.Insert(0, new ObservableClass.JqbQiHuoObservableClass());
                    ((ObservableClass.JqbQiHuoObservableClass)jqbGridViewObserCollForQihuo[0]).FLabelGridView = label;
                }

                //界面刷新
                jqbdataGrid1ForHangQingBiao.Items.Refresh();
            }
            catch (Exception ee)
            {
                LogHelp.LogError(ee.ToString());
            }
        }
        #region  ZhuanFa 事件；
        /// <summary>
        /// Snapshot callback from the relay; it hands the payload to JqbGuPiaoStartRecvedMethod and
        /// logs any failure instead of rethrowing to the caller.
        /// </summary>
        public void SendJqbReportStartBytesEventOnService3ForZhuanFaHost(byte[] bytesToZhuanFaForJqbReportStart)
        {
            try
            {
                JqbGuPiaoStartRecvedMethod(bytesToZhuanFaForJqbReportStart);
            }
            catch (Exception ee)
            {
                LogHelp.LogError(ee.ToString());
            }
        }

        private void JqbGuPiaoStartRecvedMethod(byte[] bytesToZhuanFaForJqbReportStart)
        {
            try
            {
                // Monitor.Enter sets this flag only once the lock is really taken, so the finally
                // block releases it only in that case.
                bool lockTemp1 = false;
                List<ObrivexReport> jqbReportForNewestStartList;
                List<ObrivexReport> jqbReportList;
                List<ObrivexReport> jqbReportListToDraw;
                System.Threading.SendOrPostCallback clientListBoxDataBindCallback;
                try
                {
                    // Everything below, including the chart update, runs while holding the lock;
                    // the delta handler instead updates the chart after releasing it.
                    Monitor.Enter(jqbLockForRecData, ref lockTemp1);
                    //接收到的报价
                    jqbReportForNewestStartList = SolbeTix.JqbQihuoParamFunctionClass.JqbQihuoParamFunctionHelp.JqbReadReportStruct(bytesToZhuanFaForJqbReportStart);
                    //最全的报价字典
                    jqbReportList = JqbGetNewestReport(jqbReportForNewestStartList, jqbReportStuctsAllNewestDictionary);

                    //添加到dict
                    JqbLovePinZhongReportDictGengxin(jqbReportList.GroupBy(r => r.mlabel).ToDictionary(g => g.Key, g => g.Last()));
                    // Both downstream calls get one report per mlabel, the last one seen: labels
                    // 5, 7, 5 yield {5: third report, 7: second report}, which also keeps
                    // ToDictionary from throwing on repeated labels. The list holds every stored
                    // quote, not only those in this payload.
                    jqbReportListToDraw = jqbReportList.ToList();

                    // Runs later on the m_Context thread; it only inserts an L_NP entry at the top
                    // of jqbListViewForErrorInfo and touches none of the locked data.
                    clientListBoxDataBindCallback = (object state) =>
                    {
                        try
                        {
                            //显示到list
                            jqbListViewForErrorInfo.Items.Insert(0, new L_NP("csdasd", "12341234"));
                        }
                        catch (Exception ee)
                        {
                            LogHelp.LogError(ee.ToString());
                        }
                    };

                    // Post queues the callback and returns, so the insert may happen after the
                    // lock is released.
                    m_Context.Post(clientListBoxDataBindCallback, null);

                    //画走势图
                    JqbTuXin15MinuteGengxin(jqbReportListToDraw.GroupBy(r => r.mlabel).ToDictionary(g => g.Key, g => g.Last()));
                }
                finally
                {
                    if (lockTemp1)
                    {
                        Monitor.Exit(jqbLockForRecData);
                    }
                }
            }
            catch (Exception ee)
            {
                LogHelp.LogError(ee.ToString());
            }
        }
        /// <summary>
        /// Merges the snapshot into the newest quotes and returns all of them.
        /// </summary>
        static List<ObrivexReport> JqbGetNewestReport(List<ObrivexReport> jqbReportList, Dictionary<int, ObrivexReport> jqbReportNewestDict)
        {
            // Changes the caller's dictionary in place; its caller here holds jqbLockForRecData
            // while doing so.
            JqbReportListToDict(jqbReportList, jqbReportNewestDict);
            // Returns a new list of every quote held, including labels absent from this snapshot.
            return jqbReportNewestDict.Values.ToList();
        }

        /// <summary>
        /// The labels whose deltas are taken: those the newest quotes hold.
        /// </summary>
        List<int> JqbGetIdWhenRecNewDataFun()
        {
            // ToList copies the keys, so later changes to the dictionary during parsing do not
            // alter the list handed over.
            return jqbReportStuctsAllNewestDictionary.Keys.ToList();
        }

        /// <summary>
        /// 在接收新数据添加到dic之前，清空当天的品种价格，情况期货的历史分钟数据。
        /// </summary>
        void JqbClearLastDataWhenRecNewData()
        {
            // Posts a timestamped notice to the error list, then clears today's quotes and today's
            // minute history; it takes no lock itself.
            try
            {
                System.Threading.SendOrPostCallback clearInfoCallback = (object state) =>
                {
                    try
                    {
                        jqbListViewForErrorInfo.Items.Insert(0, "recv New Data~~~~~~~~~~~~~~" + DateTime.Now.ToString());
                    }
                    catch (Exception ee)
                    {
                        LogHelp.LogError(ee.ToString());
                    }
                };
                // Because Post is asynchronous, the notice can show up after the clears below have
                // finished.
                m_Context.Post(clearInfoCallback, null);

                //清除当天的数据
                jqbReportForClientDictToday.Clear();

                //把之前的删除;
                jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.Clear();
            }
            catch (Exception ee)
            {
                LogHelp.LogError(ee.ToString());
            }
        }

        /// <summary>
        /// Delta callback: under the lock it snapshots the current labels, parses the payload
        /// together with jqbReportPriceXiaoShu3WeiBoolDict, the two jqbBanKuaiFenLei tables and
        /// jqbReportStuctsAllNewestDictionary, and updates the favourites dictionary. The chart
        /// update runs only after the lock is released, and is skipped when parsing throws because
        /// control goes straight to the catch.
        /// </summary>
        public void SendJqbReportTransNewBytesEventOnService3ForZhuanFaHost(byte[] bytesToZhuanFa)
        {
            try
            {
                var jqbReportListForTodayAndPriceAVYouXiao = new List<ObrivexReport>();
                List<int> jqbCurTheadIds;
                System.Threading.SendOrPostCallback clientListBoxDataBindCallback = null;

                bool lockTemp1quan = false;

                // A local alias of the lock object, so Exit releases the same monitor that Enter
                // took even if the field were reassigned in between.
                object objLock = jqbLockForRecData;
                try
                {
                    Monitor.Enter(objLock, ref lockTemp1quan);

                    // The label list is taken before the parse, so it reflects the dictionary as
                    // it was before this payload.
                    jqbCurTheadIds = JqbGetIdWhenRecNewDataFun();

                    //接收到的报价
                    jqbReportListForTodayAndPriceAVYouXiao = SolbeTix.JqbQihuoParamFunctionClass.JqbQihuoParamFunctionHelp.JqbReadReportStruct
                        (bytesToZhuanFa, ref jqbReportPriceXiaoShu3WeiBoolDict,
                        ref jqbBanKuaiFenLeiSjsDaiMaFenLei, ref jqbBanKuaiFenLeiSZDaiMaFenLei, jqbReportStuctsAllNewestDictionary, jqbCurTheadIds);

                    //添加到dict
                    JqbLovePinZhongReportDictGengxin(jqbReportListForTodayAndPriceAVYouXiao.GroupBy(r => r.mlabel).ToDictionary(g => g.Key, g => g.Last()));//value

                    // The callback is still null here, so an empty delegate is built and posted;
                    // nothing changes on the UI thread.
                    if (clientListBoxDataBindCallback == null)
                    {
                        clientListBoxDataBindCallback = delegate
                        {
                        };
                    }
                    m_Context.Post(clientListBoxDataBindCallback, null);
                }
                finally
                {
                    if (lockTemp1quan)
                    {
                        Monitor.Exit(objLock);
                    }
                }

                //画走势图
                JqbTuXin15MinuteGengxin(jqbReportListForTodayAndPriceAVYouXiao.GroupBy(r => r.mlabel).ToDictionary(g => g.Key, g => g.Last()));
            }
            catch (Exception ee)
            {
                LogHelp.LogError(ee.ToString());
            }
        }

        /// <summary>
        /// The older relay (PublisherServiceReference2) pushes the same quote deltas.
        /// </summary>
        public void SendJqbNewTransStructForBytes(byte[] jqbNewTransStructComBytes)
        {
            // Delegating means both relays update the same dictionaries under the same lock.
            SendJqbReportTransNewBytesEventOnService3ForZhuanFaHost(jqbNewTransStructComBytes);
        }

        /// <summary>
        /// 更新数据；
        /// </summary>
        /// <param name="jqbReportListForTodayAndPriceAVYouXiao"></param>
        public void JqbGuPiaoRecedDataMainMethod(List<ObrivexReport> jqbReportListForTodayAndPriceAVYouXiao)
        {
            // Under one hold of the lock it passes the list and the empty jqbReportDictTmp to
            // JqbChiCangViewAndTreeViewForGridView, then runs the order checks and the minute and
            // day aggregation, which read jqbReportDictTmp. The tick-volume step runs in a second,
            // separate hold, so another handler can take the lock between the two.
            try
            {
                #region reportList类
                bool lockTemp1;
                Dictionary<int, SolbeTix.ObrivexReport> jqbReportDictTmp = new Dictionary<int, ObrivexReport>();//一些情况下jqbReportList.Count会变，用jqbReportDictTmp替代

                lockTemp1 = false;
                try
                {
                    Monitor.Enter(jqbLockForRecData, ref lockTemp1);

                    //同方向和持仓方向，联动
                    JqbHelpJiSuanPandJieJiShan.JqbChiCangViewAndTreeViewForGridView(jqbReportListForTodayAndPriceAVYouXiao, jqbReportDictTmp);

                    //0000 查看开多开空总价格被变化过没0000
                    JqbHelpJiSuanPandJieJiShan.JqbCaclOpenOrderSuccessOnReptInfoChange(this, jqbReportDictTmp);
                    //查看委托关闭情况；
                    JqbHelpJiSuanPandJieJiShan.JqbTheOrderCloseOnSomeWhat(this, jqbReportListForTodayAndPriceAVYouXiao);

                    //更新分钟数据；
                    JqbJqbReportDateToZhouQiMinOneForClient(jqbReportDictTmp, myLovePingZhongDict,
                        jqbMinuteOnePriceTmpDictOfList, jqbHistoryMinuteOneZhouQiDataDictOfListOfToday, jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday,
                        60, jqbYunXuWuCha, DateTime.Now, true);

                    //计算一天的所有数据；
                    JqbJqbReportDateToOneDayZhouQiDateForClient(jqbReportDictTmp, myLovePingZhongDict,
                        jqbHistoryDayOneDictForGuPiao, nSecondsPerOneDay, jqbYunXuWuCha);
                }
                finally
                {
                    if (lockTemp1)
                    {
                        Monitor.Exit(jqbLockForRecData);
                    }
                }
                #endregion

                // Only a queued no-op reaches the UI context here.
                System.Threading.SendOrPostCallback SoloadInfgrame = delegate
                {
                };
                m_Context.Post(SoloadInfgrame, null);

                bool lockTemp2;
                object objLock = jqbLockForRecData;
                lockTemp2 = false;
                try
                {
                    // Tick volumes use the list as received, not jqbReportDictTmp, so every report
                    // is processed in order, including repeats of one label.
                    Monitor.Enter(objLock, ref lockTemp2);
                    //新加入品种要执行的方法
                    JqbXianShouJiShan(jqbReportListForTodayAndPriceAVYouXiao);

                }
                finally
                {
                    if (lockTemp2)
                    {
                        Monitor.Exit(objLock);
                    }
                }
            }
            catch (Exception ee)
            {
                LogHelp.LogError(ee.ToString());
            }
        }
        #region  继续
        /// <summary>
        /// Keeps a baseline time and cumulative volume per mlabel in jqbXianShouDict and sets
        /// NowXianshou to the volume added since the previous baseline.
        /// </summary>
        private void JqbXianShouJiShan(List<ObrivexReport> jqbReportListForTodayAndPriceAVYouXiao)
        {
            try
            {

                ObrivexReport jqbReportTmp;
                var jqbReportListEnumrator = jqbReportListForTodayAndPriceAVYouXiao.GetEnumerator();
                while (jqbReportListEnumrator.MoveNext())
                {
                    jqbReportTmp = jqbReportListEnumrator.Current;

                    if (jqbXianShouDict.ContainsKey(jqbReportTmp.mlabel) == true)
                    {
                        // Both conditions must hold: a strictly later mtime and a strictly larger
                        // mfVolume.
                        if (jqbReportTmp.mtime > jqbXianShouDict[jqbReportTmp.mlabel].QianTime
                            && jqbReportTmp.mfVolume > jqbXianShouDict[jqbReportTmp.mlabel].QianVolume)
                        {
                            #region 闲散金算法
                            // Example: baseline volume 1000 and a later tick with cumulative
                            // volume 1250 give NowXianshou 250, and the baseline moves to 1250.
                            jqbXianShouDict[jqbReportTmp.mlabel].NowXianshou = (uint)jqbReportTmp.mfVolume - jqbXianShouDict[jqbReportTmp.mlabel].QianVolume;
                            jqbXianShouDict[jqbReportTmp.mlabel].QianTime = jqbReportTmp.mtime;
                            jqbXianShouDict[jqbReportTmp.mlabel].QianVolume = (uint)jqbReportTmp.mfVolume;
                            // A difference above this threshold is replaced by uint.MaxValue minus
                            // itself, so 4294967000 becomes 295.
                            if (jqbXianShouDict[jqbReportTmp.mlabel].NowXianshou > 3435973836.0)
                            {
                                jqbXianShouDict[jqbReportTmp.mlabel].NowXianshou = uint.MaxValue - (jqbXianShouDict[jqbReportTmp.mlabel].NowXianshou);
                            }
                        }
                        #endregion
                        else
                        {
                            // A tick that is not newer in time, or whose cumulative volume did not
                            // grow, only resets the baseline and leaves NowXianshou as it was, so a
                            // reset or replayed counter never yields a negative tick volume.
                            jqbXianShouDict[jqbReportTmp.mlabel].QianTime = jqbReportTmp.mtime;
                            jqbXianShouDict[jqbReportTmp.mlabel].QianVolume = (uint)jqbReportTmp.mfVolume;
                        }
                    }
                    else
                    {
                        // The first tick of an instrument only records the baseline time and
                        // volume. NowXianshou stays at its default until a later, larger tick
                        // arrives.
                        JqbXianShouHelpClass jqbXianShouClassTmp = new JqbXianShouHelpClass();
                        jqbXianShouClassTmp.QianTime = jqbReportTmp.mtime;
                        jqbXianShouClassTmp.QianVolume = (uint)jqbReportTmp.mfVolume;
                        jqbXianShouDict.Add(jqbReportTmp.mlabel, jqbXianShouClassTmp);
                    }
                }
            }
            catch (Exception ee)
            {
                // An exception on one report stops the loop, so the reports after it in the list
                // leave their entries untouched until the next call.
                LogHelp.LogError(ee.ToString());
            }
        }
        #endregion
    }
    #endregion
}
