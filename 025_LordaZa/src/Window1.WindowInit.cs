/*
 * Sets up the main window's start-up. JqbWindowInit subscribes the load, key and close handlers,
 * starts the plug-in watchers and heartbeat, and optionally links IB. It also binds the quotes
 * grid, sorts futures codes into sector lists by numeric range, and builds the trading-model list
 * with its context menu. When the window then raises Loaded, window1_Loaded runs the trial check,
 * starts a one-second tick timer and a zero-interval dock timer, and opens the CTP subscription.
 * Both methods read and fill fields shared with the rest of the partial class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;

using ObservableClass;
using SolbeTix;
using ObrivexQiHuoClass;

using JqbStrtctForTransNew;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 窗体展示的界面相关方法
        #region 底层方法
        #region 窗口初始化和逻辑方法，含计时工具，利用此工具，也可用于动态排序
        private void JqbWindowInit()
        {
            // An exception in any step is logged and skips every step after it, so an early
            // failure leaves later wiring such as the close handlers and the skin undone.
            try
            {
                // window1_Loaded runs only because it is subscribed here before the window raises
                // Loaded.
                this.Loaded += new RoutedEventHandler(window1_Loaded);

                // The plug-in folders' watcher and the plug-in lists.
                JqbFileWatchersInit();
                // The plug-ins' heartbeat (OnTimer every 3 seconds).
                new TimerEvent().TimerInit(jqbProxyObjectDict);
                // Foreign-market data through the IB TWS control when IB is a data source of the start settings.
                if (jqbSetForDataIbBool)
                {
                    LinkIb();
                }

                //展示板块相关
                InitJqbXingZhiBanKuaiEffectiveDictForQihuo();

                //函数：初始化原来是股票现在是期货的特征方法
                InitialQiHuoStoc();

                //捆绑数据
                jqbdataGrid1ForHangQingBiao.ItemsSource = jqbGridViewObserCollForQihuo;

                //函数：控件和控件初始化方法
                InitCKIandTVIInterface();

                //函数：动作的界面提示
                InitActionNotificationInterface();

                //函数：界面初始化
                InitialOpeningForInterface();

                //手动板块设置
                if (jqbSetForDataQiHuoBool == true)
                {
                    // Dictionary.Add throws on an existing key, so running this block twice would
                    // jump to the catch and skip the rest of the setup.
                    jqbBanKuaiForQihuoDict.Add(JqbCsConstMethodQiHuoClass.JqbZhongMeiBankuai, new List<int>());
                    jqbBanKuaiForQihuoDict.Add(JqbCsConstMethodQiHuoClass.JqbOtherBankuai, new List<int>());
                    jqbBanKuaiForQihuoDict.Add(JqbCsConstMethodQiHuoClass.JqbUsdAndGoldBasedankuai, new List<int>());

                    jqbBanKuaiForQihuoDict.Add(JqbCsConstMethodQiHuoClass.JqbOtherEGHeJrJsSzBankuai ,new List<int>());
                    jqbBanKuaiForQihuoDict.Add(JqbCsConstMethodQiHuoClass.JqbOtherYhJjCnBonBankuai, new List<int>());
                    jqbBanKuaiForQihuoDict.Add(JqbCsConstMethodQiHuoClass.JqbMetalsAndCrudeBankuai, new List<int>());

                    // Upper bounds are exclusive: 805000 goes to the EGHe list and 880000 to the
                    // USD and gold list. Exactly 809999, 819999 and 829999 fall in no list, nor do
                    // codes from 830000 to 879999. The ZhongMei and Other lists stay empty here.
                    foreach (KeyValuePair<int, ObrivexQiHuo> gg in jqbQihuoAllNewestDict)
                    {
                        if (gg.Key > 879999)
                        {
                            jqbBanKuaiForQihuoDict[JqbCsConstMethodQiHuoClass.JqbUsdAndGoldBasedankuai].Add(gg.Key);
                        }
                        if (gg.Key > 799999 && gg.Key < 809999)
                        {
                            jqbBanKuaiForQihuoDict[JqbCsConstMethodQiHuoClass.JqbOtherEGHeJrJsSzBankuai].Add(gg.Key);
                        }
                        if (gg.Key > 809999 && gg.Key < 819999)
                        {
                            jqbBanKuaiForQihuoDict[JqbCsConstMethodQiHuoClass.JqbOtherYhJjCnBonBankuai].Add(gg.Key);
                        }
                        if (gg.Key > 819999 && gg.Key < 829999)
                        {
                            jqbBanKuaiForQihuoDict[JqbCsConstMethodQiHuoClass.JqbMetalsAndCrudeBankuai].Add(gg.Key);
                        }
                    }

                    // Sorting puts each list in ascending code order, whatever order the
                    // dictionary enumerates in.
                    jqbBanKuaiForQihuoDict[JqbCsConstMethodQiHuoClass.JqbUsdAndGoldBasedankuai].Sort();
                    jqbBanKuaiForQihuoDict[JqbCsConstMethodQiHuoClass.JqbOtherEGHeJrJsSzBankuai].Sort();
                    jqbBanKuaiForQihuoDict[JqbCsConstMethodQiHuoClass.JqbOtherYhJjCnBonBankuai].Sort();
                    jqbBanKuaiForQihuoDict[JqbCsConstMethodQiHuoClass.JqbMetalsAndCrudeBankuai].Sort();
                }
                //函数：交易模型选择列表的下拉面板的初始化
                InitialMoXingNameSelectListViewForInterface();

                // The collection is bound before it is filled; an ObservableCollection raises
                // change notices, so the rows added below still appear in the list.
                listViewForMoXing.ItemsSource = jqbJiaoYiMoXingNameObservableCollcetion;
                GridView chooseViewForJqbMoXingYouHua = new GridView();
                listViewForMoXing.View = chooseViewForJqbMoXingYouHua;

                GridViewColumn chooseViewGvc = new GridViewColumn();
                chooseViewGvc.Header = JqbCsConstMethodQiHuoClass.JqbMoXingCeLueHeader;
                // Each row shows the item property whose name is held in JqbMethodNameFrameUI.
                chooseViewGvc.DisplayMemberBinding = new Binding(JqbCsConstMethodQiHuoClass.JqbMethodNameFrameUI);
                chooseViewForJqbMoXingYouHua.Columns.Add(chooseViewGvc);

                // One row is added per model name key; the inner name dictionary is not used here.
                foreach (KeyValuePair<string, Dictionary<string, string>> kvOneForEachMoXing in jqbJiaoYiMoXingNameAndClassNameDict)
                {
                    jqbJiaoYiMoXingNameObservableCollcetion.Add(new JqbJiaoYiMoXingNameClass());
                    // Last() is the item just added, so its name is set after it is already in the
                    // bound collection.
                    jqbJiaoYiMoXingNameObservableCollcetion.Last().MoXingName = kvOneForEachMoXing.Key;
                }

                //交易模型控件和界面相关
                ContextMenu contextMenuForMoXing = new ContextMenu();
                listViewForMoXing.ContextMenu = contextMenuForMoXing;

                MenuItem menuItemForJiaoYiMoXingSet = new MenuItem();
                menuItemForJiaoYiMoXingSet.Header = JqbCsConstMethodQiHuoClass.JqbSecondObj;
                contextMenuForMoXing.Items.Add(menuItemForJiaoYiMoXingSet);
                // The single context-menu entry opens the settings for the selected trading model.
                menuItemForJiaoYiMoXingSet.Click += new RoutedEventHandler(menuItemForJiaoYiMoXingSet_Click);

                // Attaching to the bubbling KeyDown event means the handler sees only the keys
                // that child controls have not already marked handled.
                KeyDown += Window1_PreviewKeyDown;

                this.CloseEvent += new CloseEventHandler(window1_CloseEvent);
                this.Closing += new CancelEventHandler(window1_Closing);
                // The skin is applied after every control above has been created.
                SwitchSkins(TraderManagementSourceCS.JqbCurrentSkinName);
                // The model items' double-click (Window1.TradingModelListDoubleClick) through the window's style hookup (Window1.StyleConnectorAndNestedTypes, id 1).
                ((System.Windows.Markup.IStyleConnector)this).Connect(1, listViewForMoXing.ItemContainerStyle);
            }
            catch (Exception exp) { LogHelp.LogError(exp.ToString()); }

        }

        //加载的时候就需要启动定时器计时功能去请求数据和展示数据
        private void window1_Loaded(object sender, RoutedEventArgs e)
        {
            // As in JqbWindowInit, a failure in any step is logged and the timers or subscription
            // after it are not started.
            try
            {
                // The trial period check runs with the other start-up steps of the window.
                GuoQiCheck();
                //时间戳计时器的基础初始化
                DispatcherTimer dispatcherTimer800ForLocalTimer = new DispatcherTimer();
                //设置时间间隔
                dispatcherTimer800ForLocalTimer.Interval = new TimeSpan(0, 0, 1);
                //为每次时间间隔指定处理需求
                dispatcherTimer800ForLocalTimer.Tick += new EventHandler(timer_Tick);
                //开启计时器
                dispatcherTimer800ForLocalTimer.Start();

                // Setting Owner gives the dock handler access to this window. A zero Interval
                // makes the timer tick again as soon as the dispatcher gets to it, so the handler
                // runs continually while the window lives.
                DockTimerHandler ff = new DockTimerHandler();  ff.Owner = this;
                ff.timerForDock = new DispatcherTimer();
                //设置时间间隔
                ff.timerForDock.Interval = new TimeSpan(0, 0, 0);
                //为每次时间间隔指定处理需求
                ff.timerForDock.Tick += new EventHandler(ff.OnDockTimerTick);
                //开启计时器
                ff.timerForDock.Start();

                // 服务器表和CTP行情通道(期货数据打开时订阅)
                ObrivexCtpSubStart();
            }
            catch (Exception exp) { LogHelp.LogError(exp.ToString()); }
        }

        #endregion
        #endregion
        #endregion
    }

}
