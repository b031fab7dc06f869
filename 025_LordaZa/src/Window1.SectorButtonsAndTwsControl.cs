#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ObservableClass;

namespace LordaZa {
    
    
    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        /// <summary>
        /// Clears every button in the panel, both sector and favourite ones, before rebuilding only
        /// the favourite ones.
        /// </summary>
        internal void JqbClearAndCreatLoveButton() { try { stackPanelForJqbBanKuai.Children.Clear();//清除所有的按钮包括版块按钮和喜爱按钮。
            foreach (KeyValuePair<string, List<int>> item in obrivexBanKuaiFeiLeiDictClient)//增加“喜爱”按钮10
            {
                Button buttonTmp = new Button();
                buttonTmp.Content = item.Key;
                // Every button gets its own handler holding its list (the click's closure, Window1.QuoteBatchAndButtonHandlers).
                LoveButtonHandler loveButtonHandler = new LoveButtonHandler();
                loveButtonHandler.OwnerWindow = this;
                loveButtonHandler.list = item.Value;
                buttonTmp.Click += new RoutedEventHandler(loveButtonHandler.ClearShowTmpLabels);
                stackPanelForJqbBanKuai.Children.Add(buttonTmp);
            } } catch(Exception excep) { CJqbErrorLog.SaveErrorLog(excep.ToString()); } }
        
        internal void JqbDataGridUpdate喜爱和自定义版本按钮动作(List<int> list) {
            // A null or empty list leaves the grid and the open documents untouched.
            if(list == null) { return; }
            if(list.Count() < 1) { return; }
                    try {
                        // Any open document titled "喜爱" is closed before the grid is refilled.
                        foreach (AvalonDock.DocumentContent dc in jqbDockManager.Documents) { if(dc.Title == "喜爱") { dc.Close(); } }//关闭所有的喜爱文档窗口
                        if (jqbHangqingbiaoStatus == "A")//当期状态为A时，当点击喜爱时，将当期标的加到＂喜爱＂当中
                        {
                            jqbGridViewObservableCollection.Clear(); jqbLabelListForShowTmp.Clear();
                            // Adds one blank row per label before the labels are queued, so the
                            // row count matches the list length.
                            for (int i = 0; i < list.Count(); i++) { jqbGridViewObservableCollection.Add(new JqbReportObservableClass()); }
                            foreach (int item in list) { jqbLabelListForShowTmp.Add(item); }//将列表中的label值加入到临时列表中
                    // The table shows the mode's rows again (the load handler of another version,
                    // Window_Loaded, exists nowhere); the quotes fill the rows as they arrive.
                    ObrivexBindingDataGridForGupiaoandQihuoStatus();
                }
                        // Status "B" does the same as "A" but for the futures collection. Any
                        // other status does nothing after the documents are closed.
                        if (jqbHangqingbiaoStatus == "B")//当期状态为B时，当点击喜爱时，将当期期货标的加到＂喜爱＂当中
                        {
                            jqbGridViewObserCollForQihuo.Clear(); jqbLabelListForShowTmp.Clear();
                            for (int i = 0; i < list.Count(); i++) { jqbGridViewObserCollForQihuo.Add(new JqbQiHuoObservableClass()); }
                            foreach (int item in list) { jqbLabelListForShowTmp.Add(item); }
                    ObrivexBindingDataGridForGupiaoandQihuoStatus();
                }
                    } catch(Exception e) { CJqbErrorLog.SaveErrorLog(e.ToString()); } }
        
        /// <summary>
        /// This does not clear the panel, so sector buttons are added after whatever buttons are
        /// already there.
        /// </summary>
        private void JqbCreateButonForHangYeBanKuai() { try {
            foreach (KeyValuePair<string, List<Dictionary<string, List<int>>>> item in jqbBanKuaiFenleiDictOfDictClient)//JqbBanKuaiFLKey2:jqbBanKuaiFLVal2
            {
                Button buttonTmp = new Button();
                StackPanel stackPaneTmp1 = new StackPanel();
                buttonTmp.Content = stackPaneTmp1;
                TextBlock textBlocklabelTmp1 = new TextBlock();
                textBlocklabelTmp1.Text = item.Key;
                stackPaneTmp1.Orientation = Orientation.Horizontal;
                BanKuaiPopupHandler banKuaiPopupHandler = new BanKuaiPopupHandler();
                banKuaiPopupHandler.popupForBanKuaiFenLei = new Popup();
                Popup popupForBanKuaiFenLei = banKuaiPopupHandler.popupForBanKuaiFenLei;
                // Each button opens its own popup. The popup closes when the mouse leaves it or
                // when an entry is picked.
                buttonTmp.Click += new RoutedEventHandler(banKuaiPopupHandler.ShowBanKuaiPopup);
                popupForBanKuaiFenLei.MouseLeave += new System.Windows.Input.MouseEventHandler(banKuaiPopupHandler.HideBanKuaiPopup);
                popupForBanKuaiFenLei.Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
                stackPaneTmp1.Children.Add(textBlocklabelTmp1);
                // The popup sits inside the button content, so Placement Top places it above that
                // button.
                stackPaneTmp1.Children.Add(popupForBanKuaiFenLei);
                StackPanel stackPanelTmp2 = new StackPanel();
                {
                    List<Dictionary<string, List<int>>> list = new List<Dictionary<string, List<int>>>();
                    list = item.Value;
                    foreach (Dictionary<string, List<int>> item1 in list)
                    {
                        foreach (KeyValuePair<string, List<int>> itemOfDict1 in item1)//填充每个反弹小窗口中的按钮。
                        {
                            Button upDatabuttonTmp1 = new Button();
                            upDatabuttonTmp1.Content = itemOfDict1.Key;
                            // Keys can repeat across the inner dictionaries, so two buttons may
                            // show the same text but carry different lists.
                            BanKuaiItemHandler banKuaiItemHandler = new BanKuaiItemHandler();
                            banKuaiItemHandler.BanKuaiHandler = banKuaiPopupHandler;
                            banKuaiItemHandler.list = itemOfDict1.Value;
                            banKuaiItemHandler.OwnerWindow = this;
                            upDatabuttonTmp1.Click += new RoutedEventHandler(banKuaiItemHandler.RebuildDockGrid);
                            stackPanelTmp2.Children.Add(upDatabuttonTmp1);
                        }
                    }
                }
                // The scroll viewer keeps a long list of sub-groups scrollable inside the popup.
                ScrollViewer scrollViewerMaxHight = new ScrollViewer();
                scrollViewerMaxHight.Content = stackPanelTmp2;
                popupForBanKuaiFenLei.Child = scrollViewerMaxHight;
                stackPanelForJqbBanKuai.Children.Add(buttonTmp);
            } } catch(Exception excep) { CJqbErrorLog.SaveErrorLog(excep.ToString()); } }
        
        /// <summary>
        /// Replaces every button in the panel with one button per futures group.
        /// </summary>
        internal void JqbCreatButtonForQihuo() { try { stackPanelForJqbBanKuai.Children.Clear();//清除所有的按钮包括版块按钮和喜爱按钮。
            foreach (KeyValuePair<string, List<int>> item in jqbBanKuaiForQihuoDict)
            {
                Button buttonTmp = new Button();
                buttonTmp.Content = item.Key;
                // Same per-button handler as for the favourites (Window1.QuoteBatchAndButtonHandlers).
                QihuoButtonHandler qihuoButtonHandler = new QihuoButtonHandler();
                qihuoButtonHandler.OwnerWindow = this;
                qihuoButtonHandler.list = item.Value;
                buttonTmp.Click += new RoutedEventHandler(qihuoButtonHandler.RebuildQihuoDockGrid);
                stackPanelForJqbBanKuai.Children.Add(buttonTmp);
            } } catch(Exception excep) { CJqbErrorLog.SaveErrorLog(excep.ToString()); } }
        
        // The running counter of the chart ids made by JqbGetLabelForTuXing.
        private int biaoShiWeiHao;

        /// <summary>
        /// Packs the label and a running counter into one id. Example: label 12 with the counter
        /// moving to 5 gives "12005". The counter is bumped under the same lock as the position
        /// updates, so two callers never get the same suffix.
        /// </summary>
        public string JqbGetLabelForTuXing(int label) { lock(jqbLockForRecData) { biaoShiWeiHao++;int labelTmp = label * 1000 + biaoShiWeiHao; return labelTmp.ToString(); } } //label是单品种代码数组的第一个元素
        
        /// <summary>
        /// Reverses the packing by integer division: "12005" / 1000 gives 12. This holds only while
        /// the counter stays below 1000 and label * 1000 fits in an int.
        /// </summary>
        public int JqbGetLabelFromLabelTuXing(string labelForTuXing) { return Convert.ToInt32(labelForTuXing)/1000; }
        
        /// <summary>
        /// The ActiveX control and its host are both wrapped in BeginInit/EndInit. The child is
        /// attached between these calls and the control is initialised last.
        /// </summary>
        public void IbInit() { try { Tws1 = new AxTWSLib.AxTws();//IB所需全部代码1
                (Tws1 as System.ComponentModel.ISupportInitialize).BeginInit();//IB所需全部代码1
                System.Windows.Forms.Integration.WindowsFormsHost host = new System.Windows.Forms.Integration.WindowsFormsHost();
                (host as System.ComponentModel.ISupportInitialize).BeginInit();
                //IB添加控件代码2
                gridForIb.Children.Add(host);
                // A WindowsFormsHost is needed to place the Windows Forms ActiveX control inside
                // the WPF grid.
                host.Child = (System.Windows.Forms.Control)Tws1;
                (host as System.ComponentModel.ISupportInitialize).EndInit();
                (Tws1 as System.ComponentModel.ISupportInitialize).EndInit(); }//IB所需全部代码3
 catch (Exception e) { CJqbErrorLog.SaveErrorLog(e.ToString()); } }
        
        private AxTWSLib.AxTws withEventsField_Tws1;

        public AxTWSLib.AxTws Tws1
        {
            get {
                return withEventsField_Tws1;
            }
            set {
                // The setter detaches all the listed handlers from the current control and attaches them to the new one.
                if ((withEventsField_Tws1 != null))
                {
                    this.withEventsField_Tws1.connectionClosed -= new System.EventHandler(this.Tws1_connectionClosed);
                    this.withEventsField_Tws1.tickPrice -= new AxTWSLib._DTwsEvents_tickPriceEventHandler(this.withEventsField_Tws1_tickPrice);
                    this.withEventsField_Tws1.tickSize -= new AxTWSLib._DTwsEvents_tickSizeEventHandler(this.withEventsField_Tws1_tickSize);
                    this.withEventsField_Tws1.tickGeneric -= new AxTWSLib._DTwsEvents_tickGenericEventHandler(this.withEventsField_Tws1_tickGeneric);
                    this.withEventsField_Tws1.tickString -= new AxTWSLib._DTwsEvents_tickStringEventHandler(this.withEventsField_Tws1_tickString);
                    this.withEventsField_Tws1.tickEFP -= new AxTWSLib._DTwsEvents_tickEFPEventHandler(this.withEventsField_Tws1_tickEFP);
                    this.withEventsField_Tws1.updateMktDepth -= new AxTWSLib._DTwsEvents_updateMktDepthEventHandler(this.withEventsField_Tws1_updateMktDepth);
                    this.withEventsField_Tws1.updateMktDepthL2 -= new AxTWSLib._DTwsEvents_updateMktDepthL2EventHandler(this.withEventsField_Tws1_updateMktDepthL2);
#if OTHER_VERSION
                    this.withEventsField_Tws1.historicalData -= new AxTWSLib._DTwsEvents_historicalDataEventHandler(this.withEventsField_Tws1_historicalData);
#endif
                    this.withEventsField_Tws1.realtimeBar -= new AxTWSLib._DTwsEvents_realtimeBarEventHandler(this.withEventsField_Tws1_realtimeBar);
                    this.withEventsField_Tws1.updatePortfolioEx -= new AxTWSLib._DTwsEvents_updatePortfolioExEventHandler(this.withEventsField_Tws1_updatePortfolioEx);
                }
                // WithEvents: the new control gets the same handlers.
                withEventsField_Tws1 = value;
                if (withEventsField_Tws1 != null)
                {
                    this.withEventsField_Tws1.connectionClosed += new System.EventHandler(this.Tws1_connectionClosed);
                    this.withEventsField_Tws1.tickPrice += new AxTWSLib._DTwsEvents_tickPriceEventHandler(this.withEventsField_Tws1_tickPrice);
                    this.withEventsField_Tws1.tickSize += new AxTWSLib._DTwsEvents_tickSizeEventHandler(this.withEventsField_Tws1_tickSize);
                    this.withEventsField_Tws1.tickGeneric += new AxTWSLib._DTwsEvents_tickGenericEventHandler(this.withEventsField_Tws1_tickGeneric);
                    this.withEventsField_Tws1.tickString += new AxTWSLib._DTwsEvents_tickStringEventHandler(this.withEventsField_Tws1_tickString);
                    this.withEventsField_Tws1.tickEFP += new AxTWSLib._DTwsEvents_tickEFPEventHandler(this.withEventsField_Tws1_tickEFP);
                    this.withEventsField_Tws1.updateMktDepth += new AxTWSLib._DTwsEvents_updateMktDepthEventHandler(this.withEventsField_Tws1_updateMktDepth);
                    this.withEventsField_Tws1.updateMktDepthL2 += new AxTWSLib._DTwsEvents_updateMktDepthL2EventHandler(this.withEventsField_Tws1_updateMktDepthL2);
#if OTHER_VERSION
                    this.withEventsField_Tws1.historicalData += new AxTWSLib._DTwsEvents_historicalDataEventHandler(this.withEventsField_Tws1_historicalData);
#endif
                    this.withEventsField_Tws1.realtimeBar += new AxTWSLib._DTwsEvents_realtimeBarEventHandler(this.withEventsField_Tws1_realtimeBar);
                    this.withEventsField_Tws1.updatePortfolioEx += new AxTWSLib._DTwsEvents_updatePortfolioExEventHandler(this.withEventsField_Tws1_updatePortfolioEx);
                }
            }
        }
        
        private void withEventsField_Tws1_updatePortfolioEx(object sender, AxTWSLib._DTwsEvents_updatePortfolioExEvent e) {
            try {
                // This is the same lock that guards the label counter, so grid edits and id
                // generation never interleave.
                lock (jqbLockForRecData)
                {
                    // Positions are keyed by symbol plus primary exchange, so the same symbol on
                    // two exchanges gets two rows.
                    string tmpSymbol = e.contract.symbol + "_" + e.contract.primaryExchange;//******IBIBIB
                    List<string> stringlist = new List<string>();
                    foreach (ObservableClass.JqbZhangHaoCangDanObservableClass item in jqbGridViewForZhangHaoCangDanObervCollForIb)//当当前界面包含该持仓信息时，返回对应的index，当人无时，返回-1
                    {
                        if (!stringlist.Contains(item.FLabelGridView))
                        { stringlist.Add(item.FLabelGridView); }
                    }
                    int index = 0;
                    // A new position row is inserted at the front, so index stays 0 and points at
                    // it. A known symbol keeps its place in the list of distinct symbols.
                    if (!stringlist.Contains(tmpSymbol))
                    { jqbGridViewForZhangHaoCangDanObervCollForIb.Insert(0, new JqbZhangHaoCangDanObservableClass()); }
                    else
                    {
                        index = stringlist.IndexOf(tmpSymbol);
                    }
                    jqbGridViewForZhangHaoCangDanObervCollForIb[index].FLabelGridView = tmpSymbol;
                    jqbGridViewForZhangHaoCangDanObervCollForIb[index].FTouCunlGridView = e.position;
                    jqbGridViewForZhangHaoCangDanObervCollForIb[index].SzNameGridView = e.contract.ToString();
                    // The event gives doubles, and the grid row stores floats, so these values are
                    // narrowed here.
                    jqbGridViewForZhangHaoCangDanObervCollForIb[index].FMarketValueGridView = (float)e.marketValue;
                    jqbGridViewForZhangHaoCangDanObervCollForIb[index].FMarketPriceGridView = (float)e.marketPrice;
                    jqbGridViewForZhangHaoCangDanObervCollForIb[index].FAverageCostGridView = (float)e.averageCost;
                    jqbGridViewForZhangHaoCangDanObervCollForIb[index].FUnReaPNLGridView = (float)e.unrealizedPNL;
                    jqbGridViewForZhangHaoCangDanObervCollForIb[index].FRealPnlGridView = (float)e.realizedPNL;
                }
            }catch(Exception excep) { CJqbErrorLog.SaveErrorLog(excep.ToString()); } }
        
        private void withEventsField_Tws1_tickSnapshotEnd(object sender, AxTWSLib._DTwsEvents_tickSnapshotEndEvent e) {
        }
        
        private void withEventsField_Tws1_tickOptionComputation(object sender, AxTWSLib._DTwsEvents_tickOptionComputationEvent e) {
        }
        
        private void withEventsField_Tws1_tickEFP(object sender, AxTWSLib._DTwsEvents_tickEFPEvent e) {
        }
    }
}

#pragma warning restore 1591
