/*
 * Runs a one-time startup sequence for the main window from a dispatcher timer tick, working
 * entirely on shared window fields. It binds the account-holdings grid and, when the flags are
 * set, runs the holdings setup and sorts the keys of jqbReportStuctsAllNewestDictionary into
 * numeric-range lists that replace the entries in jqbBanKuaiFenleiDictOfDictClient. It then fills
 * the model brush list, creates and starts three recurring timers, removes key 0 from both data
 * dictionaries, deletes a set of files, and runs the remaining setup helpers. The sending timer is
 * stopped only when every step succeeds; an exception is logged and the whole sequence runs again
 * on the next tick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Threading;//專用Dispatcher定時器所在空間類
using SolbeTix;
using Holders;

namespace LordaZa
{
    public partial class Window1 : CustomWindow,
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback //实现IB服务端转发过来数据的处理代码
    {
        #region 实例事件方法
        //定时器tick事件代码..本窗口类的实例事件方法之一
        private void timer_Tick(object sender, EventArgs e)
        {
            // The outer try spans the whole sequence, so any exception skips the Stop at the end
            // and leaves the sender timer running. Each retry repeats every step, including
            // appending brushes and creating new timers.
            try
            {
                #region 账户持单显示代码块
                // The holdings step runs first, and only then is the grid's items source set to
                // the holdings collection.
                StartupAccountHoldingsStep.Invoke(this);
                SetItemsControlItemsSource.Invoke(jqbdataGrid1ForZhangHaoCangDanOneInfo,
                     jqbGridViewForZhangHaoCangDanObervCollForIb);
                // IbInit runs only when jqbSetForDataIbBool is true; otherwise the grid is bound
                // but not filled here.
                if (jqbSetForDataIbBool == true) //如果要创建账户持单数据
                {
                    Holders.IbInit.Invoke(this);
                }
                #endregion 账户持单显示代码块
                #region 股票显示
                // The grouping block runs only when jqbSetForDataGuPiaoBool is true, and it
                // rebuilds both grouping dictionaries from scratch on each run.
                if (jqbSetForDataGuPiaoBool == true)
                {
                    // Each key is a StringTable constant mapped to an empty list of report keys.
                    // Dictionary.Add throws on a duplicate key, so the six constants must resolve
                    // to distinct strings.
                    var jqbKeyShoudongStringToZhiBaoListForGuPiao = new Dictionary<string, List<int>>();
                    {
                        #region 股票行业
                        jqbKeyShoudongStringToZhiBaoListForGuPiao.Add(StringTable.GetConstant(2901), new List<int>());
                        jqbKeyShoudongStringToZhiBaoListForGuPiao.Add(StringTable.GetConstant(2910), new List<int>());
                        jqbKeyShoudongStringToZhiBaoListForGuPiao.Add(StringTable.GetConstant(2919), new List<int>());
                        jqbKeyShoudongStringToZhiBaoListForGuPiao.Add(StringTable.GetConstant(2928), new List<int>());
                        jqbKeyShoudongStringToZhiBaoListForGuPiao.Add(StringTable.GetConstant(2937), new List<int>());
                        jqbKeyShoudongStringToZhiBaoListForGuPiao.Add(StringTable.GetConstant(2948), new List<int>());
                        #endregion 股票行业

                        #region 主行指标
                        // This second grouping dictionary holds seven lists. It reuses constants
                        // 2928 and 2937, which is allowed because it is a separate dictionary from
                        // the first.
                        var jqbKeyShoudongStringToZhiBaoListForQiHuo = new Dictionary<string, List<int>>();
                        jqbKeyShoudongStringToZhiBaoListForQiHuo.Add(StringTable.GetConstant(2957), new List<int>());
                        jqbKeyShoudongStringToZhiBaoListForQiHuo.Add(StringTable.GetConstant(2966), new List<int>());
                        jqbKeyShoudongStringToZhiBaoListForQiHuo.Add(StringTable.GetConstant(2975), new List<int>());
                        jqbKeyShoudongStringToZhiBaoListForQiHuo.Add(StringTable.GetConstant(2984), new List<int>());
                        jqbKeyShoudongStringToZhiBaoListForQiHuo.Add(StringTable.GetConstant(2928), new List<int>());
                        jqbKeyShoudongStringToZhiBaoListForQiHuo.Add(StringTable.GetConstant(2937), new List<int>());
                        jqbKeyShoudongStringToZhiBaoListForQiHuo.Add(StringTable.GetConstant(2993), new List<int>());
                        #endregion 主行指标

                        #region 行业栏
                        // Only the integer keys are read, not the report values. Every range test
                        // below uses strict bounds, and the ranges are pairwise disjoint, so each
                        // key lands in at most one list across both dictionaries; keys outside
                        // every range are dropped.
                        foreach (KeyValuePair<int, SolbeTix.ObrivexReport> jqbReportStructAllItem in jqbReportStuctsAllNewestDictionary)
                        {
                            int jqbBiaoDaNumTmp = jqbReportStructAllItem.Key;//获取报告项字典的当前索引（也叫键）
                            // Strict bounds mean 990000 and 991000 themselves are excluded, so
                            // 990001 through 990999 qualify.
                            if (jqbBiaoDaNumTmp > 990000 && jqbBiaoDaNumTmp < 991000)
                            {
                                jqbKeyShoudongStringToZhiBaoListForGuPiao[StringTable.GetConstant
                                   (2901)]
                                    .Add(jqbBiaoDaNumTmp);
                            }
                            // Because the test is strict above 599999, the range starts at 600000.
                            // This keeps it disjoint from the 580000–600000 range, which ends at
                            // 599999.
                            if (jqbBiaoDaNumTmp > 599999 && jqbBiaoDaNumTmp < 700000)
                            {
                                jqbKeyShoudongStringToZhiBaoListForGuPiao[StringTable.GetConstant
                                   (2910)]
                                    .Add(jqbBiaoDaNumTmp);
                            }
                            if (jqbBiaoDaNumTmp > 900000 && jqbBiaoDaNumTmp < 901000)
                            {
                                jqbKeyShoudongStringToZhiBaoListForGuPiao[StringTable.GetConstant
                                   (2919)]
                                    .Add(jqbBiaoDaNumTmp);
                            }

                            // A key exactly equal to 510000 matches neither this range nor the
                            // next one, because both tests are strict at that bound.
                            if (jqbBiaoDaNumTmp > 500000 && jqbBiaoDaNumTmp < 510000)
                            {
                                jqbKeyShoudongStringToZhiBaoListForGuPiao[StringTable.GetConstant
                                   (2928)]
                                    .Add(jqbBiaoDaNumTmp);

                            }
                            if (jqbBiaoDaNumTmp > 510000 && jqbBiaoDaNumTmp < 519000)
                            {
                                jqbKeyShoudongStringToZhiBaoListForGuPiao[StringTable.GetConstant
                                   (2937)]
                                    .Add(jqbBiaoDaNumTmp);

                            }
                            // Keys 580001 to 599999 go to the 2948 list, except for the sub-range
                            // handled below.
                            if (jqbBiaoDaNumTmp > 580000 && jqbBiaoDaNumTmp < 600000)
                            {
                                // Keys 582001 through 582024 fall into the empty branch and are
                                // left out of every list. For example, 582010 is skipped, while
                                // 582000 and 582025 are added.
                                if (jqbBiaoDaNumTmp > 582000 && jqbBiaoDaNumTmp < 582025)
                                {
                                    ;
                                }
                                else
                                {
                                    jqbKeyShoudongStringToZhiBaoListForGuPiao[StringTable.GetConstant
                                       (2948)]
                                        .Add(jqbBiaoDaNumTmp);
                                }

                            }

                            // From here on, keys go to the second dictionary. For example, a key
                            // of 999500 joins the 2957 list, and 1000000 joins none.
                            if (jqbBiaoDaNumTmp > 999000 && jqbBiaoDaNumTmp < 1000000)
                            {
                                jqbKeyShoudongStringToZhiBaoListForQiHuo[StringTable.GetConstant
                                       (2957)]
                                    .Add(jqbBiaoDaNumTmp);

                            }
                            // The test is strict above 0, so a key of 0 is never grouped; such an
                            // entry is removed from the dictionary later in this method anyway.
                            if (jqbBiaoDaNumTmp > 0 && jqbBiaoDaNumTmp < 9000)
                            {
                                jqbKeyShoudongStringToZhiBaoListForQiHuo[StringTable.GetConstant
                                       (2966)]
                                    .Add(jqbBiaoDaNumTmp);

                            }
                            if (jqbBiaoDaNumTmp > 200000 && jqbBiaoDaNumTmp < 300000)
                            {
                                jqbKeyShoudongStringToZhiBaoListForQiHuo[StringTable.GetConstant
                                       (2975)]
                                    .Add(jqbBiaoDaNumTmp);
                            }
                            if (jqbBiaoDaNumTmp > 160000 && jqbBiaoDaNumTmp < 170000)
                            {
                                jqbKeyShoudongStringToZhiBaoListForQiHuo[StringTable.GetConstant
                                       (2984)]
                                    .Add(jqbBiaoDaNumTmp);
                            }


                            // Two separate ranges feed the same list: 180001–189999 and
                            // 150001–150099.
                            if ((jqbBiaoDaNumTmp > 180000 && jqbBiaoDaNumTmp < 190000)
                                ||
                                (jqbBiaoDaNumTmp > 150000 && jqbBiaoDaNumTmp < 150100))
                            {
                                jqbKeyShoudongStringToZhiBaoListForQiHuo[StringTable.GetConstant
                                       (2928)]
                                    .Add(jqbBiaoDaNumTmp);
                            }
                            if (jqbBiaoDaNumTmp > 159000 && jqbBiaoDaNumTmp < 160000)
                            {
                                jqbKeyShoudongStringToZhiBaoListForQiHuo[StringTable.GetConstant
                                       (2937)]
                                    .Add(jqbBiaoDaNumTmp);
                            }
                            if (jqbBiaoDaNumTmp > 30000 && jqbBiaoDaNumTmp < 40000)
                            {
                                jqbKeyShoudongStringToZhiBaoListForQiHuo[StringTable.GetConstant
                                       (2993)]
                                    .Add(jqbBiaoDaNumTmp);
                            }
                        }
                        #endregion 行业栏

                        #region 各行业列表排序
                        // Each list is sorted ascending in place. The variable only holds the list
                        // fetched through the indexer, so the dictionaries themselves end up with
                        // sorted lists.
                        List<int> jqbZhiBiaoIndexToIntNewPaiXuListTmp;
                        foreach (KeyValuePair<string, List<int>> jqbZhiBiaoIndexToIntHangYeItem in
                            jqbKeyShoudongStringToZhiBaoListForGuPiao)
                        {
                            jqbZhiBiaoIndexToIntNewPaiXuListTmp =
                                jqbKeyShoudongStringToZhiBaoListForGuPiao
                                [jqbZhiBiaoIndexToIntHangYeItem.Key];
                            jqbZhiBiaoIndexToIntNewPaiXuListTmp.Sort();
                        }
                        foreach (KeyValuePair<string, List<int>> jqbZhiBiaoIndexToIntHangYeItem in
                            jqbKeyShoudongStringToZhiBaoListForQiHuo)
                        {
                            jqbZhiBiaoIndexToIntNewPaiXuListTmp =
                                jqbKeyShoudongStringToZhiBaoListForQiHuo
                                    [jqbZhiBiaoIndexToIntHangYeItem.Key];
                            jqbZhiBiaoIndexToIntNewPaiXuListTmp.Sort();
                        }
                        #endregion 各行业列表排序
                        #region 板块系统
                        // The entry is replaced only when the key already exists. If it is absent,
                        // nothing is added, and the grouping built above is not stored under that
                        // key.
                        if (jqbBanKuaiFenleiDictOfDictClient.ContainsKey(StringTable.GetConstant(3002)))
                        {//先移除再重建
                            jqbBanKuaiFenleiDictOfDictClient.Remove(StringTable.GetConstant(3002));
                            // The new value is a fresh list holding exactly one element, the whole
                            // grouping dictionary, which discards any earlier list contents.
                            jqbBanKuaiFenleiDictOfDictClient.Add(StringTable.GetConstant(3002)
                                , new List<Dictionary<string, List<int>>>());
                            jqbBanKuaiFenleiDictOfDictClient[StringTable.GetConstant(3002)]
                                .Add(jqbKeyShoudongStringToZhiBaoListForGuPiao);
                        }

                        // The same replace-if-present rule applies here for the second grouping
                        // dictionary under constant 3015.
                        if (jqbBanKuaiFenleiDictOfDictClient.ContainsKey(StringTable.GetConstant(3015)))
                        {//先移除再重建
                            jqbBanKuaiFenleiDictOfDictClient.Remove(StringTable.GetConstant(3015));
                            jqbBanKuaiFenleiDictOfDictClient.Add(StringTable.GetConstant(3015)
                            , new List<Dictionary<string, List<int>>>());
                            jqbBanKuaiFenleiDictOfDictClient[StringTable.GetConstant(3015)]
                                .Add(jqbKeyShoudongStringToZhiBaoListForQiHuo);
                        }
                        #endregion 板块系统
                    }
                }
                #endregion
                #region 显示单元数与鼠标走动
                // The counter countForDanYuanNum is stored under KeyFuOne before the two
                // mouse-movement steps run.
                SetStringIntDictionaryItem.Invoke(kShowDanYuanNumDictHelp, KeyFuOne, countForDanYuanNum);
                StartupUnitCountMouseMoveStep1.Invoke(this);
                StartupUnitCountMouseMoveStep2.Invoke(this);
                #endregion 显示单元数与鼠标走动
                #region 一键模型刷列表
                // Exactly seven brushes are appended in a fixed order, with the third being
                // jqbBrushForGreenDiy. An index into jqbBrushListForMoxing therefore relies on
                // this order, and every rerun of this method appends seven more.
                jqbBrushListForMoxing.Add(ModelLineBrush1.Invoke());
                jqbBrushListForMoxing.Add(ModelLineBrush2.Invoke());
                jqbBrushListForMoxing.Add(jqbBrushForGreenDiy);
                jqbBrushListForMoxing.Add(ModelLineBrush4.Invoke());
                jqbBrushListForMoxing.Add(ModelLineBrush5.Invoke());
                jqbBrushListForMoxing.Add(ModelLineBrush6.Invoke());
                jqbBrushListForMoxing.Add(ModelLineBrush7.Invoke());
                #endregion 一键模型刷列表

                jqbHangqingbiaoSaveTmp = QuoteDocument;//行情表保存容器
                Holders.JqbLinkFuwuqiSubData.Invoke(this, NativePlugin);
                // An alpha of 0 makes this brush fully transparent whatever its RGB values are.
                soldColorBrushHuiDu1.Color = Color.FromArgb(0, 0, 0, 0);
                Holders.JqbClearAndCreatLoveButton.Invoke(this);
                Holders.JqbCreatButtonForQihuo.Invoke(this);
                #region 定时链路(通讯状态 内存垃圾)
                // This timer repeats every 10 seconds and fires on the window's dispatcher thread
                // until it is stopped. No reference is kept outside this method.
                System.Windows.Threading.DispatcherTimer timerForLinkStatus = new DispatcherTimer();
                timerForLinkStatus.Interval = new TimeSpan(0, 0, 10);
                timerForLinkStatus.Tick += new EventHandler(timerForLinkStatus_Tick); // 挂接事件
                timerForLinkStatus.Start(); // 启动

                // This timer repeats every 1 minute (TimeSpan 0,1,0), and its tick handler is
                // timerForGcCollcetion_Tick.
                DispatcherTimer timerForGcCollcetion = new DispatcherTimer();
                timerForGcCollcetion.Interval = new TimeSpan(0, 1, 0);
                timerForGcCollcetion.Tick += new EventHandler(timerForGcCollcetion_Tick); // 挂接事件
                timerForGcCollcetion.Start(); // 启动
                #endregion 定时链路(通讯状态 内存垃圾)
                #region 数据清理定时
                // This is a third recurring timer, also at 1 minute, driving
                // timerForDataClear_Tick.
                System.Windows.Threading.DispatcherTimer timerForDataClear = new DispatcherTimer();
                timerForDataClear.Interval = new TimeSpan(0, 1, 0);
                timerForDataClear.Tick += new EventHandler(timerForDataClear_Tick); // 挂接事件
                timerForDataClear.Start(); // 启动
                // For the mouse-move timer, only the interval (100 ms) and the handler are set
                // here; this method never starts it.
                disTimerforMouseMove.Interval = new TimeSpan(0, 0, 0, 0, 100);
                disTimerforMouseMove.Tick += new EventHandler(disTimerforMouseMove_Tick);
                #endregion 数据清理定时
                Holders.JqbAppDomainMainResolve.Invoke(this);
                // Entries keyed 0 are removed from both dictionaries after the grouping above has
                // run. The ContainsKey guard is redundant, since Remove on a missing key just
                // returns false.
                if (jqbReportStuctsAllNewestDictionary.ContainsKey(0))
                {
                    jqbReportStuctsAllNewestDictionary.Remove(0);
                }

                if (jqbQihuoAllNewestDict.ContainsKey(0))
                {
                    jqbQihuoAllNewestDict.Remove(0);
                }
                Holders.ObrivexLabelCheck.Invoke(this);
                Holders.JqbCtpServerSetValueForTrade.Invoke(this);

                // This inner try makes a failed deletion non-fatal: the exception is logged
                // through ErrorLogger, and the setup calls after it still run.
                try
                {
                    // The existence of the first file alone decides the branch. When it exists,
                    // all five paths are deleted in order, and an exception on any one skips the
                    // deletions after it.
                    if (FileExists.Invoke(StringTable.GetConstant(3028)))
                    {
                        FileDelete.Invoke(StringTable.GetConstant(3028));
                        FileDelete.Invoke(StringTable.GetConstant(3055));
                        FileDelete.Invoke(StringTable.GetConstant(3078));
                        FileDelete.Invoke(StringTable.GetConstant(3099));
                        FileDelete.Invoke(StringTable.GetConstant(3124));
                    }
                }
                catch (Exception dkjfidgmg)
                {
                    ErrorLogger.Invoke(ConvertToString.BoxValue(dkjfidgmg));
                }
                Holders.JqbDesForCheckDirectory.Invoke(this);
                Holders.JqbSetPath.Invoke(this);
                Holders.CheckVc2008Installed.Invoke(this);
                // The cast assumes the tick came from a DispatcherTimer. Any other sender throws
                // InvalidCastException, which the outer catch logs, and the timer is not stopped.
                DispatcherTimer disTimerTmp = (DispatcherTimer)sender;
                // Stopping the sender makes this startup run once; the three timers started above
                // keep running independently.
                disTimerTmp.Stop();
            }
            catch (Exception excep)
            {
                // Errors are logged through SaveErrorLog rather than rethrown, so the dispatcher
                // keeps running and the unstopped timer retries the sequence.
                SaveErrorLog.Log(ConvertToString.BoxValue(excep));
            }
        }

        #endregion 实例事件方法
    }
}
