using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AvalonDock;
using LordaZa.Controls;
using LordaZa.Controls.SetForStart;
using ObservableClass;

namespace LordaZa
{
    /// <summary>
    /// 启动链、Window1.xaml 所挂而别处没有的事件处理方法、关闭确认和几个对话框的事件.
    /// </summary>
    public partial class Window1
    {
        #region 启动和关闭

        /// <summary>
        /// 构造函数在 InitializeComponent 之后调用: 窗口初始化(它挂上 Loaded -> window1_Loaded -> timer_Tick).
        /// </summary>
        private void Window1_Loaded()
        {
            // The start settings saved last time (trade and data switches), before anything reads them.
            SetForStartTradeAndDataDeSer();
            // The state saved at the last close (layouts, hosts, order presets, model tables, label
            // trees, newest quotes), before the window's init binds them.
            JqbDeSerializeFactoryForInit();
            JqbWindowInit();
        }

        // JqbWindowInit's steps, each the window's own init method that nothing else calls.

        /// <summary>
        /// 展示板块相关: 用户的自定义板块和自选品种(上次退出时保存的), 板块按钮.
        /// </summary>
        private void InitJqbXingZhiBanKuaiEffectiveDictForQihuo()
        {
            ObrivexMyLoveBanKuaiAndDictDeSer();
            JqbAutoMakeBanKuaiButtons();
        }

        /// <summary>
        /// 行情表按股票、期货的状态绑定数据.
        /// </summary>
        private void InitialQiHuoStoc()
        {
            ObrivexBindingDataGridForGupiaoandQihuoStatus();
        }

        /// <summary>
        /// 控件和树节点: 行情树、绘图工具的按钮、输入预测框.
        /// </summary>
        private void InitCKIandTVIInterface()
        {
            JqbTreeViewLabelInint();
            JqbHuiTuInit();
            ObrivexAutoCompleteAddKeys();
        }

        /// <summary>
        /// 动作的界面提示: 右下角的提示消息.
        /// </summary>
        private void InitActionNotificationInterface()
        {
            NotifyMessageHelp.Init();
        }

        /// <summary>
        /// 界面初始化: 行情列表、它的右键菜单和状态栏的价格刷新.
        /// </summary>
        private void InitialOpeningForInterface()
        {
            ObrivexGridDataInit();
            JqbCreateContextMenuOnDataGridMul();
            StatusForPriceChange();
        }

        /// <summary>
        /// 交易模型选择列表: 交易模型 dll 的监视器.
        /// </summary>
        private void InitialMoXingNameSelectListViewForInterface()
        {
            JqbFileWatchersInit();
        }

        /// <summary>
        /// 勾了键盘交易时的快捷键: F2 买、F4 卖、F8 平仓、F11 全平, 同交易面板的按钮.
        /// </summary>
        private void Window1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (jqbCtpTradeCheckBoxForKeyBoard.IsChecked != true)
                return;
            switch (e.Key)
            {
                case Key.F2: JqbCtpYuSheBuyF2(); break;
                case Key.F4: JqbCtpYuSheSellF4(); break;
                case Key.F8: ObrivexCtpYuSheCloseF8(); break;
                case Key.F11: JqbCtpYuSheCloseAllF11(); break;
            }
        }

        /// <summary>
        /// 标题栏的关闭按钮: 关闭主窗口(先经 window1_Closing 的确认).
        /// </summary>
        private void window1_CloseEvent(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 退出确认框; 确认后它被隐藏, 再次关闭时不再询问.
        /// </summary>
        private TreeViewLabel.MessageBoxJqbDiy messageBoxJqbDiyForClosing;

        /// <summary>
        /// 关闭主窗口前先问一次(Window1.PasswordAndCloseHandlers 的 ClosingHandler/CloseConfirmHandler 处理两个按钮), 确认后保存客户端状态(自定义板块和自选品种, 再 SerializeFactory).
        /// </summary>
        private void window1_Closing(object sender, CancelEventArgs e)
        {
            if (messageBoxJqbDiyForClosing != null && messageBoxJqbDiyForClosing.Visibility == Visibility.Hidden)
            {
                ObrivexMyLoveBanKuaiAndDictSer();
                SerializeFactory();
                return;
            }
            e.Cancel = true;
            ClosingHandler closingHandler = new ClosingHandler();
            closingHandler.Host = this;
            closingHandler.e = e;
            CloseConfirmHandler closeConfirmHandler = new CloseConfirmHandler();
            closeConfirmHandler.closingHandler = closingHandler;
            closeConfirmHandler.messageBoxJqbDiy = new TreeViewLabel.MessageBoxJqbDiy("确定退出程序?");
            messageBoxJqbDiyForClosing = closeConfirmHandler.messageBoxJqbDiy;
            closeConfirmHandler.messageBoxJqbDiy.YesEvent += closeConfirmHandler.OnConfirmClose;
            closeConfirmHandler.messageBoxJqbDiy.NoEvent += closingHandler.OnCancelClosing;
            closeConfirmHandler.messageBoxJqbDiy.Show();
        }

        /// <summary>
        /// 启动后的停靠整理(DockTimerHandler, 一次): closeAll 为真时关掉行情列表以外的文档(上次留下的), 否则不关.
        /// </summary>
        internal void CloseOldDockWindow(bool closeAll)
        {
            if (!closeAll)
            {
                return;
            }
            foreach (AvalonDock.DocumentContent document in jqbDockManager.Documents.ToList())
            {
                if (document != QuoteDocument)
                {
                    document.Close();
                }
            }
        }

        /// <summary>
        /// 启动后的停靠整理(DockTimerHandler, 一次): 行情列表显示在前.
        /// </summary>
        internal void CorrentDock()
        {
            QuoteDocument.Show();
            QuoteDocument.Activate();
        }

        /// <summary>
        /// 工具页(服务器设置页)关闭后: 焦点回到剩下的最后一个文档.
        /// </summary>
        private static void GongJuFromMenuClosed(Window1 window)
        {
            if (window.jqbDockManager.Documents.Count > 0)
            {
                window.jqbDockManager.Documents[window.jqbDockManager.Documents.Count - 1].Activate();
            }
        }

        /// <summary>
        /// 关闭前退订: 证券和期货的行情订阅(已订阅的)同步退订, 出错只记日志, 不妨碍关闭.
        /// </summary>
        internal void UnSubscribeAll(CancelEventArgs e)
        {
            try
            {
                if (subscribedForGupiao && clientofService3SubForGupiao != null)
                {
                    clientofService3SubForGupiao.Unsubscribe("UnSubscribeAll");
                    subscribedForGupiao = false;
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
            try
            {
                if (subScribedForQihuo && clientofService3SubForQiHuo != null)
                {
                    clientofService3SubForQiHuo.Unsubscribe("UnSubscribeAll");
                    subScribedForQihuo = false;
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// 换肤: 应用资源里以皮肤名为键的资源字典并入应用资源; 没有该皮肤时不变.
        /// </summary>
        private void SwitchSkins(string skinName)
        {
            ResourceDictionary skin = string.IsNullOrEmpty(skinName) ? null : Application.Current.TryFindResource(skinName) as ResourceDictionary;
            if (skin != null && !Application.Current.Resources.MergedDictionaries.Contains(skin))
            {
                Application.Current.Resources.MergedDictionaries.Add(skin);
            }
        }

        /// <summary>
        /// 每分钟一次内存回收.
        /// </summary>
        private void timerForGcCollcetion_Tick(object sender, EventArgs e)
        {
            GC.Collect();
        }

        /// <summary>
        /// 画布按下鼠标后每 100 毫秒一次(Window1.ChartCanvasClosures 的 OnCanvasMouseDown 开启, OnCanvasMouseUp 停止): 十字线随鼠标重画.
        /// </summary>
        private void disTimerforMouseMove_Tick(object sender, EventArgs e)
        {
            InvalidateVisual();
        }

        #endregion

        #region 菜单和工具栏

        /// <summary>
        /// 查看/交易/视图 菜单: 显示并激活菜单项对应的停靠面板; 视图重置显示全部面板.
        /// </summary>
        private void Button_ClickForListViewInfo(object sender, RoutedEventArgs e)
        {
            Dictionary<MenuItem, DockableContent> panes = new Dictionary<MenuItem, DockableContent>
            {
                { jqbMenuItemForViewGlobex, jqbDCForTreeViewLabel },
                { jqbMenuItemForViewMoxing, jqbDCForMoXing },
                { jqbMenuItemForViewTuxing, jqbDCForHuiTu },
                { jqbMenuItemForCtpXiaDanBan, jqbDCForQiHuoXiaDanBan },
                { jqbMenuItemForViewAccountForCtp, jqbDcForAccountCtp },
                { jqbMenuItemForViewLiShiWeiTuoForCtp, jqbDcForPositionDetail },
                { jqbMenuItemForViewChengJiaoTodayForCtp, jqbDcForTradeCtp },
                { jqbMenuItemForViewZijinForCtp, jqbDcForAcc1 },
                { jqbMenuItemForViewAccount2, jqbDcForAcc2 },
                { jqbMenuItemForViewZijin, jqbDcForZiJin },
                { jqbMenuItemForViewLiShiWeiTuo, jqbDcForHistoryWeiTuo },
                { jqbMenuItemForViewChengJiaoToday, jqbDcForChengjiaoToday },
                { jqbMenuItemForViewError, jqbDcForError },
                { jqbMenuItemForViewReqWaipandata, jqbDcForReqData },
                { jqbMenuItemForViewJieKouTiaoShiInfo, jqbDcForJieKouTiaoShiInfo },
            };
            DockableContent pane;
            if (panes.TryGetValue(sender as MenuItem, out pane))
            {
                pane.Show();
                pane.Activate();
            }
            else if (sender == jqbMenuItemForViewReset)
            {
                foreach (DockableContent each in panes.Values)
                {
                    each.Show();
                }
            }
        }

        /// <summary>
        /// 平台接口/启动交易服务器程序: CTP 登录框; 登录读入账号和密码后连 CTP 交易前置, 取消登录断开.
        /// </summary>
        private void MenuItemCtpFuWuQi_Click(object sender, RoutedEventArgs e)
        {
            CtpLink ctpLink = new CtpLink();
            ctpLink.SetItemsSource(jqbCtpServerDictForTrade);
            ctpLink.LinkEvent += (linkSender, linkArgs) =>
            {
                jqbUserId = ctpLink.comboBoxForName.Text;
                jqbPassword = ctpLink.passwordBox1.Password;
                // The chosen server is "name-net-brokerId", the key of its front addresses.
                string companyInfo = Convert.ToString(ctpLink.comboBoxForServer.SelectedItem);
                jqbBrokeId = CompanyInfoHelp.BrokerIdGet(companyInfo);
                List<string> addressList = CompanyInfoHelp.AddressListGet(jqbCtpServerDictForTrade, companyInfo);
                if (addressList != null)
                {
                    frontAddrForTrade = addressList.ToArray();
                }
                JqbCtpLink();
            };
            ctpLink.UnLinkEvent += (unLinkSender, unLinkArgs) => JqbCtpUnLink();
            ctpLink.Show();
        }

        /// <summary>
        /// 帮助/使用帮助: 打开帮助文档.
        /// </summary>
        private void OnShowDocumentContent(object sender, RoutedEventArgs e)
        {
            ObrivexHelpChmOpen();
        }

        /// <summary>
        /// 帮助/交流社区: 在浏览器里打开客户端的网站(同 帮助/在线客服).
        /// </summary>
        private void ObrivexOpenNewsClient()
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("http://www.quotes-portal.example/webgjqh") { UseShellExecute = true });
        }

        /// <summary>
        /// 服务器启动: 同 程序启动/启动服务器程序.
        /// </summary>
        private void buttonForSet_Click(object sender, RoutedEventArgs e)
        {
            MenuItemFuWuQi_Click(sender, e);
        }

        /// <summary>
        /// 编辑Sln: 同 视图/模型计算代码外部化.
        /// </summary>
        private void buttonForSlnEdit_Click(object sender, RoutedEventArgs e)
        {
            MenuItemSlnOutChange_Click(sender, e);
        }

        /// <summary>
        /// 模型测试: 同 程序启动/启动外部模型计算程序.
        /// </summary>
        private void buttonForMoXingTest_Click(object sender, RoutedEventArgs e)
        {
            menuItemForJiaoYiMoXingSet_Click(sender, e);
        }

        /// <summary>
        /// 数据中心: 同 视图/行情报价表.
        /// </summary>
        private void buttonForDataCenter_Click(object sender, RoutedEventArgs e)
        {
            Button_ClickForHangQingBiao(sender, e);
        }

        /// <summary>
        /// 模拟交易: 同 平台接口/启动交易服务器程序 (CTP 登录框).
        /// </summary>
        private void buttonForSD_Click(object sender, RoutedEventArgs e)
        {
            MenuItemCtpFuWuQi_Click(sender, e);
        }

        /// <summary>
        /// 交易/高级下单: 高级下单窗口(即时下单、改持仓、改委托和品种图), 恢复上次的设置后居中显示.
        /// </summary>
        private void MenuItemForXiaDanBanGaoJi_Click(object sender, RoutedEventArgs e)
        {
            XiaDanBanGaoJiWin xiaDanBanGaoJi = new XiaDanBanGaoJiWin();
            XiaDanBanGaoJiStatusSerAndDes.StatusSet(xiaDanBanGaoJi);
            WindowHelp.WindowsShowHide(xiaDanBanGaoJi);
            xiaDanBanGaoJi.Show();
        }

        /// <summary>
        /// 程序启动/用户登录: 注册登录向导; 完成后记住自动登录, 用这个用户连行情服务器(按启动设置的股票、期货数据开关).
        /// </summary>
        private void MenuItemForAutoLogin_Click(object sender, RoutedEventArgs e)
        {
            Controls.SetForStartAndDataLogin.CusterLogin.AutoLogin autoLogin = new Controls.SetForStartAndDataLogin.CusterLogin.AutoLogin();
            autoLogin.FinishEvent += (finishSender, userName, password, finishArgs) =>
            {
                autoLoginHelp.Write(true);
                JqbLinkFuwuqiSubData(userName, password, jqbSetForDataGuPiaoBool, jqbSetForDataQiHuoBool);
            };
            autoLogin.Show();
        }

        /// <summary>
        /// 平台接口/预设量设置: 设置窗口, 打开在预设量一项.
        /// </summary>
        private void MenuItemForSet_Click(object sender, RoutedEventArgs e)
        {
            SetHelp.Init("5. 预设量设置");
        }

        #endregion

        #region 行情表、交易面板

        /// <summary>
        /// 双击行情表: 打开所选品种的图形.
        /// </summary>
        private void jqbdataGrid1ForHangQingBiao_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            JqbCreateTabItemLuoJiAndMethod();
        }

        /// <summary>
        /// 行情表换行: 所选品种放进交易面板的品种框并刷新面板.
        /// </summary>
        private void jqbdataGrid1ForHangQingBiao_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int label = JqbGetLabelFromDataGridSelected();
            if (label > 0)
            {
                jqbComboBoxForPinZhong.Text = label.ToString();
                JqbCtpXiaDanBanGengXing();
            }
        }

        /// <summary>
        /// 持仓表换行: 所选持仓的品种放进交易面板的品种框并刷新面板.
        /// </summary>
        private void jqbdataGrid2ForZhangHaoCangDanOneInfoForCtp_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ObrivexZhangHaoCangDanObservableClassForCtp position = jqbdataGrid2ForZhangHaoCangDanOneInfoForCtp.SelectedItem as ObrivexZhangHaoCangDanObservableClassForCtp;
            if (position != null)
            {
                jqbComboBoxForPinZhong.Text = LorvaRia.ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(position.InstrumentID).ToString();
                JqbCtpXiaDanBanGengXing();
            }
        }

        /// <summary>
        /// 交易面板的品种、买卖和开平变了: 按新的选择刷新价格和手数.
        /// </summary>
        private void jqbComboBoxForPinZhong_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            JqbCtpXiaDanBanGengXing();
        }

        private void jqbRadioButtonForBuy_Checked(object sender, RoutedEventArgs e)
        {
            JqbCtpXiaDanBanGengXing();
        }

        private void jqbRadioButtonSell_Checked(object sender, RoutedEventArgs e)
        {
            JqbCtpXiaDanBanGengXing();
        }

        private void jqbRadioButtonOpen_Checked(object sender, RoutedEventArgs e)
        {
            JqbCtpXiaDanBanGengXing();
        }

        private void jqbRadioButtonForClose_Checked(object sender, RoutedEventArgs e)
        {
            JqbCtpXiaDanBanGengXing();
        }

        #endregion

        #region 拖放

        /// <summary>
        /// 指标模型树上按下左键的位置, 拖动从这里算起.
        /// </summary>
        private Point dragStartPoint;

        private void Grid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dragStartPoint = e.GetPosition(null);
        }

        /// <summary>
        /// 按住左键移动超过系统的拖动距离时, 拖起所选的树节点.
        /// </summary>
        private void Grid_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            Vector moved = dragStartPoint - e.GetPosition(null);
            TreeViewItem item = treeViewRootForZhiBiaoAndMoXing.SelectedItem as TreeViewItem;
            if (e.LeftButton == MouseButtonState.Pressed && item != null
                && (Math.Abs(moved.X) > SystemParameters.MinimumHorizontalDragDistance || Math.Abs(moved.Y) > SystemParameters.MinimumVerticalDragDistance))
            {
                DragDrop.DoDragDrop(item, item, DragDropEffects.Move);
            }
        }

        private void treeView_MouseMove(object sender, MouseEventArgs e)
        {
            TreeViewItem item = sender as TreeViewItem;
            if (e.LeftButton == MouseButtonState.Pressed && item != null && item.IsSelected)
            {
                DragDrop.DoDragDrop(item, item, DragDropEffects.Move);
            }
        }

        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            e.Effects = e.Data.GetDataPresent(typeof(TreeViewItem)) ? DragDropEffects.Move : DragDropEffects.None;
            e.Handled = true;
        }

        /// <summary>
        /// 把拖来的节点移到放下处的节点下面.
        /// </summary>
        private void treeView_Drop(object sender, DragEventArgs e)
        {
            TreeViewItem dragged = e.Data.GetData(typeof(TreeViewItem)) as TreeViewItem;
            TreeViewItem target = sender as TreeViewItem;
            ItemsControl oldParent = dragged == null ? null : ItemsControl.ItemsControlFromItemContainer(dragged);
            if (dragged != null && target != null && dragged != target && oldParent != null)
            {
                oldParent.Items.Remove(dragged);
                target.Items.Add(dragged);
            }
            e.Handled = true;
        }

        #endregion

        #region 指标模型属性框

        /// <summary>
        /// 属性框确定: 框里的指标模型信息存回它所在的字典(Window1.ChartCanvasClosures 把模型名、画布序号和图形标签放在框的 Tag 里).
        /// </summary>
        private void zhiBiaoMoXingShuXing_YesEvent(object sender, RoutedEventArgs e)
        {
            List<string> nameIndexAndLabel = jqbZhiBiaoMoXingShuXing.Tag as List<string>;
            Dictionary<string, Dictionary<string, Dictionary<int, SolbeTix.ObrivexZhiBiaoMoXingInfoClass>>> dict = nameIndexAndLabel == null ? null : Holders.FindZhiBiaoMoXingInfoDict.Call(nameIndexAndLabel[0]);
            if (dict != null && dict[nameIndexAndLabel[0]].ContainsKey(nameIndexAndLabel[2]))
            {
                dict[nameIndexAndLabel[0]][nameIndexAndLabel[2]][Convert.ToInt32(nameIndexAndLabel[1])] = jqbZhiBiaoMoXingShuXing.JqbGetZhiBiaoMoXingInfoAndCheckUpdateDataGrid();
            }
            jqbZhiBiaoMoXingShuXing.ThisParent.Close();
        }

        private void zhiBiaoMoXingShuXing_NoEvent(object sender, RoutedEventArgs e)
        {
            jqbZhiBiaoMoXingShuXing.ThisParent.Close();
        }

        #endregion

        #region 启动设置框

        /// <summary>
        /// 启动设置框打开前, 主窗口最小化.
        /// </summary>
        private static void JqbMinStartSetForOpen(Window1 window)
        {
            window.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// 新的启动设置框, 显示出来.
        /// </summary>
        private JqbSetForStart JqbSetForStartOpen()
        {
            JqbSetForStart jqbSetForStart = new JqbSetForStart();
            jqbSetForStart.Show();
            return jqbSetForStart;
        }

        /// <summary>
        /// 确定: 勾选写进六个开关, 关闭设置框后保存(JqbApplyForStartTradeAndDataCheckBox).
        /// </summary>
        private void setForStart_YesEvent(object sender, RoutedEventArgs e)
        {
            BuJiUpdateAndSetStatusBools();
            JqbApplyForStartTradeAndDataCheckBox();
        }

        private void setForStart_NoEvent(object sender, RoutedEventArgs e)
        {
            Close_setForStart_NoEvent();
        }

        /// <summary>
        /// 关闭设置框, 主窗口还原.
        /// </summary>
        private void Close_setForStart_NoEvent()
        {
            setForStart.ThisParent.Close();
            WindowState = WindowState.Normal;
        }

        /// <summary>
        /// 设置框关了, 重置按钮不再有效.
        /// </summary>
        private void Close_setForStart_ResetEvent()
        {
            setForStart.ResetEvent -= setForStart_ResetEvent;
        }

        /// <summary>
        /// 除主窗口和设置框外的窗口都关掉, 只留设置框在前.
        /// </summary>
        private static void JqbCloseAllChildWindowExceptSetForStart(JqbSetForStart jqbSetForStart)
        {
            foreach (Window window in new List<Window>(Application.Current.Windows.Cast<Window>()))
            {
                if (window != Application.Current.MainWindow && window != jqbSetForStart.ThisParent)
                {
                    window.Close();
                }
            }
        }

        /// <summary>
        /// 还没有设定行情服务器时, 打开行情服务器地址的设置窗口.
        /// </summary>
        private static void JqbShowSetWindowIfNotHaveDataBaseSet(Window1 window)
        {
            if (JqbCtpServerDict.obrivexCtpServerDictForMarket.Count == 0)
            {
                ServiceAddHelp.Show(false);
            }
        }

        private void setForStart_ResetEvent(object sender, RoutedEventArgs e)
        {
            ResetStartCheckBoxs();
        }

        /// <summary>
        /// 设置框卸下后可以再打开一个.
        /// </summary>
        private void setForStart_Unloaded(object sender, RoutedEventArgs e)
        {
            setForStart = null;
        }

        #endregion
    }
}
