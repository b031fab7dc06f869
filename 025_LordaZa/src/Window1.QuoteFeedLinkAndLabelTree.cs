/*
 * Lets the user add or edit quote codes in the nine category trees through the label dialog, opens
 * a chart or records a right-click from the selected tree entry, and links the window to the stock
 * and futures subscription services. The dialog's Yes handler calls JqbAddAndChangeToObserCol,
 * which picks one tree's collection by the category list position and hands it to
 * JqbAddLabelToObserCol. That method fills an entry from the dialog fields and then refreshes the
 * tree, the cached quote name and the quote grid. JqbLinkFuwuqiSubData creates a duplex client per
 * market with this window as callback target and subscribes asynchronously; the stock completion
 * handler marks the link, requests data and queues a save of client state. A timer re-creates a
 * client whose channel has faulted, reusing the stored credentials and link flags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Controls;
using System.ComponentModel;
using System.ServiceModel;
using System.Windows;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        // The data-service clients (endpoints in App.config) and their link state.
        internal Service3ForZhuanFaSbujectClient.MySubscriptionService3Client clientofService3SubForGupiao;
        internal Service3ForQiHuo.MySubscriptionService3Client clientofService3SubForQiHuo;
        internal Service7History.Service7ForHistoryDateClient clientOfService7HistoryDataForGupiao;
        internal Service7HistoryForQihuo.Service7ForHistoryDateClient clientOfService7HistoryDataForQihuo;
        internal Service71ForQiHuoNew.Service7ForHistoryDateClient clientOfService71ForQiHuoNew;
        internal Service6UserPasswordBaoHu.Service6ForUserPasswordBaoHuClient clientOfService6ForUserPasswordBaoHu;
        internal Service6UserPasswordBaoHu.Service6ForUserPasswordBaoHuClient clientOfService6ForUserCunZaiBool;
        internal IbLoginSer4.MySubscriptionServiceClient ibLoginedClient;
        internal string endpointName;
        internal EndpointAddress addressToZhuanfaBytesHost;
        /// <summary>
        /// Set true by the stock subscription completion handler once Subscribe succeeds; a failed
        /// subscription leaves it unchanged.
        /// </summary>
        internal bool subscribedForGupiao;
        internal bool subScribedForQihuo;
        internal bool subIbBool;
        // The two CTP market-data channels (Window1_Extensions) and their first-quote notices.
        internal JqbMarketSubHelpFor单示例 obrivexMarketSub;
        internal JqbMarketSubHelpFor单示例 obrivexMarketSub2;
        bool hangQing1RecShowedBool;
        bool hangQing2RecShowedBool;
        /// <summary>
        /// Scheduler of the ping tasks' continuations; they post their UI work to m_Context.
        /// </summary>
        public static System.Threading.Tasks.TaskScheduler ui = System.Threading.Tasks.TaskScheduler.Default;
        internal string ZuZhongJiHou;
        // The relay host page (Window1.ServerSettingsPage) and its host ping (Window1.RelayHostPing).
        internal ListView listViewForHosts;
        internal Button buttonForHostsTest;
        internal Image imageForUserNameIsCreated;
        internal Button buttonForLinkGupiao;
        internal Button buttonForUnLinkGupiao;
        internal Button buttonForLinkQihuo;
        internal Button buttonForUnlinkQihuo;
        internal Button buttonForLinkedUserXinXi;
        Dictionary<string, long> dictForPingClientResult;
        System.Net.NetworkInformation.Ping pingClient;
        delegate void HostsTestDelegate();
        HostsTestDelegate hostsTestDelegate;

        /// <summary>
        /// Declining the dialog only writes a timestamped notice to the status bar; no tree or
        /// collection is touched.
        /// </summary>
        private void yesNoMessageBox_NoEventAdd(object sender, RoutedEventArgs e)
        {
            statusBarLabelForDongTaiZiXun.Content = "已经离开！" + DateTime.Now.ToString();
        }
        /// <summary>
        /// Accepting the dialog always adds: passing true makes JqbAddLabelToObserCol append a new
        /// entry instead of searching for an existing code.
        /// </summary>
        private void yesNoMessageBox_YesEventAdd(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog's label is added to the tree of its category; the status bar is
                // updated only after that returns without an exception. (The save of another
                // version, jqbPubClass.SaveJqbReportDBSaveDataToDB, exists nowhere; the trees are
                // saved with the client state at close.)
                JqbAddAndChangeToObserCol(true);
                statusBarLabelForDongTaiZiXun.Content = "已经离开！" + DateTime.Now.ToString();
                return;
            }
            catch (Exception e1)
            {
                LogHelp.LogError(e1.ToString());
            }
        }//YesNo的“是”的处理函数

        /// <summary>
        /// 新增或者修改JqbTreeView的Label数据
        /// </summary>
        /// <param name="addBool">是否增加</param>
        private void JqbAddAndChangeToObserCol(bool addBool)
        {
            try
            {
                // The category is the dialog list's position, in the order of leiBieList (the nine
                // trees); the list's captions (Resource1) are not the category names, so the
                // position decides. No selection leaves the trees untouched.
                int leiBieIndex = obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.SelectedIndex;
                // The code box must parse as an int; text such as "60A" or an empty box throws
                // FormatException here, the catch below logs it and no tree changes.
                int label = int.Parse(obrivexLabelAddNewAndChangDiaglo.textBoxForLabel.Text);
                // Example: position 2 sends the entry to jqbTreeViewObserColForFut and
                // treeviewForFut, while any position above 8 falls to default and changes nothing.
                switch (leiBieIndex)
                {
                    case 0:
                        JqbAddLabelToObserCol(addBool, label, ref jqbTreeViewObserColForCash, ref treeviewForCash);
                        break;
                    case 1:
                        JqbAddLabelToObserCol(addBool, label, ref jqbTreeViewObserColForIndex, ref treeviewForIndex);
                        break;
                    case 2:
                        JqbAddLabelToObserCol(addBool, label, ref jqbTreeViewObserColForFut, ref treeviewForFut);
                        break;
                    case 3:
                        JqbAddLabelToObserCol(addBool, label, ref jqbTreeViewObserColForOpt, ref treeviewForOpt);
                        break;
                    case 4:
                        JqbAddLabelToObserCol(addBool, label, ref jqbTreeViewObserColFor500Qiang, ref treeviewFor500qiang);
                        break;
                    case 5:
                        JqbAddLabelToObserCol(addBool, label, ref jqbTreeViewObserColForGangGu, ref treeviewForGangGu);
                        break;
                    case 6:
                        JqbAddLabelToObserCol(addBool, label, ref jqbTreeViewObserColForChinaInGlobe, ref treeviewForChinaInGlobex);
                        break;
                    case 7:
                        JqbAddLabelToObserCol(addBool, label, ref jqbTreeViewObserColForChinaInGang, ref treeviewForChinaInGang);
                        break;
                    case 8:
                        JqbAddLabelToObserCol(addBool, label, ref jqbTreeViewObserColForDiy, ref treeviewForDiy);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e1)
            {
                LogHelp.LogError(e1.ToString());
            }
        }//新增或者修改JqbTreeView的Label数据

        /// <summary>
        /// 在TreeView里面增加删除修改Label
        /// </summary>
        /// <param name="addBool">是否增加</param>
        /// <param name="label">代码</param>
        /// <param name="jqbTreeViewObserCol">ObserCollection</param>
        /// <param name="treeviewItem">树项</param>
        private void JqbAddLabelToObserCol(bool addBool, int label, ref TreeViewLabelAndNameObservableColl jqbTreeViewObserCol, ref TreeViewItem treeviewItem)
        {
            try
            {
                #region 更新数据
                int nTmp = -1;
                int i = 0;
                if (addBool)
                {
                    // On add, the new blank entry is the one filled below; a collection of five
                    // entries grows to six and nTmp becomes 5.
                    jqbTreeViewObserCol.Add(new TreeViewLabelAndNameClass());
                    nTmp = jqbTreeViewObserCol.Count - 1;
                }
                else
                {
                    // On edit, nTmp ends as the last index whose jqbLabel equals label, because
                    // the loop keeps going after a match. With no match it stays -1, so the read
                    // below throws and the catch leaves every entry as it was.
                    for (i = 0; i < jqbTreeViewObserCol.Count; i++)
                    {
                        if (jqbTreeViewObserCol[i].Label == label)
                        {
                            nTmp = i;
                        }
                    }
                }
                // The previous name is kept before the dialog overwrites it, so the edit branch
                // can tell whether the shown name changed; for a new entry it is whatever a fresh
                // TreeViewLabelAndNameClass holds.
                string szName = jqbTreeViewObserCol[nTmp].TWS;
                // Each field is copied from the dialog controls' current text; LeiType takes the
                // category list's caption, while the tree itself was chosen by the list's
                // position.
                jqbTreeViewObserCol[nTmp].Label = label;
                jqbTreeViewObserCol[nTmp].TWS = obrivexLabelAddNewAndChangDiaglo.textBoxForName.Text;
                jqbTreeViewObserCol[nTmp].Yahoo = obrivexLabelAddNewAndChangDiaglo.textBoxForYahooMa.Text;
                jqbTreeViewObserCol[nTmp].Ib = obrivexLabelAddNewAndChangDiaglo.textBoxForIbMa.Text;
                jqbTreeViewObserCol[nTmp].MySecType = obrivexLabelAddNewAndChangDiaglo.comboBoxForSecType.Text;
                jqbTreeViewObserCol[nTmp].ExChange = obrivexLabelAddNewAndChangDiaglo.comboBoxExchange.Text;
                jqbTreeViewObserCol[nTmp].Currency = obrivexLabelAddNewAndChangDiaglo.comboBoxCurrency.Text;
                jqbTreeViewObserCol[nTmp].LeiType = obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.Text;
                #endregion 更新数据
                #region 下面在JqbTreeView对数据影响
                if (!addBool)
                {//如果是修改数据
                    // Clearing and resetting ItemsSource makes the tree item rebuild its children
                    // from the collection, so the edited entry's new values appear; this runs only
                    // for edits, after the collection already holds the changes.
                    treeviewItem.ItemsSource = null;
                    treeviewItem.ItemsSource = jqbTreeViewObserCol;
                    // The cached latest quote for this code gets the new name only when a quote is
                    // already held and the name really differs. A rename of a code the quote table
                    // shows redraws the table (the main view refresh of another version,
                    // JqbChangeUrlForZhuBiao, and its root-entry check, exist nowhere).
                    if ((jqbReportStuctsAllNewestDictionary.ContainsKey(label)) && (jqbReportStuctsAllNewestDictionary[label].mszName != jqbTreeViewObserCol[nTmp].TWS))
                    {
                        jqbReportStuctsAllNewestDictionary[label].mszName = jqbTreeViewObserCol[nTmp].TWS;
                    }
                    if ((szName != jqbTreeViewObserCol[nTmp].TWS) && (jqbLabelListForShowTmp.Contains(label)))
                    {
                        jqbdataGrid1ForHangQingBiao.Items.Refresh();
                    }
                }
                #endregion //TreeView
            }
            catch (Exception e1)
            {
                LogHelp.LogError(e1.ToString());
            }
        }//在TreeView里面增加删除修改Label

        /// <summary>
        /// Reads the selection of treeViewRoot rather than the sender, so a double-click acts on
        /// whatever code entry the root tree has selected.
        /// </summary>
        private void EnglishNewspapers_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                int n = JqbGetLabelFromTreeViewSelected();
                // Only a positive code from the selected tree entry opens its chart (as the tree
                // menu's "查看图像版块"; the picture list of another version, JqbAddIntToPicListBox,
                // exists nowhere).
                if (n > 0)
                {
                    JqbCreateFenShiTuAndBuju(n);
                }
            }
            catch (Exception e1)
            {
                LogHelp.LogError(e1.ToString());
            }
        }

        /// <summary>The label of the quote tree entry last right-clicked (0: none).</summary>
        private int labelForSelected;

        /// <summary>
        /// Stores the selected entry's code for the tree's context menu and shows it; with no code
        /// entry selected the status bar reads "当前右键的股票为:0." followed by the time.
        /// </summary>
        private void TreeView_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                labelForSelected = JqbGetLabelFromTreeViewSelected();
                statusBarLabelForDongTaiZiXun.Content = "当前右键的股票为:" + labelForSelected.ToString() + "." + DateTime.Now.ToString();
                return;
            }
            catch (Exception e1)
            {
                LogHelp.LogError(e1.ToString());
            }
        }

        /// <summary>
        /// 从实时数据窗口中获取代码label
        /// </summary>
        /// <returns>代码label</returns>
        private int JqbGetLabelFromTreeViewSelected()
        {
            // Stays 0 when nothing is selected or the selected item is not a
            // TreeViewLabelAndNameClass, such as a category node; callers treat 0 as no code.
            int n = 0;
            try
            {
                TreeViewLabelAndNameClass temp = treeViewRoot.SelectedItem as TreeViewLabelAndNameClass;
                if (temp != null)
                {
                    n = temp.Label;
                }
            }
            catch (Exception e1)
            {
                LogHelp.LogError(e1.ToString());
            }
            return n;
        }

        /// <summary>
        /// Creates a fresh client for each market only when its global setting
        /// (jqbSetForDataGuPiaoBool or jqbSetForDataQiHuoBool) is on, its per-call flag is true and
        /// both user name and password are non-empty; otherwise that client field keeps its
        /// previous object.
        /// </summary>
        private void JqbLinkFuwuqiSubData(string userName,string userPassword,bool aLinkGupiaoBool,bool aLinkQihuoBool)
        {
            try
            {
                // One InstanceContext wrapping this window is shared by both clients, so server
                // callbacks from either service arrive on the callback interfaces Window1
                // implements.
                InstanceContext ContextForService = new InstanceContext(this);
                if (jqbSetForDataGuPiaoBool)
                {
                    if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(userPassword))
                    {
                        if (aLinkGupiaoBool)
                        {
                            clientofService3SubForGupiao = new Service3ForZhuanFaSbujectClient.MySubscriptionService3Client(ContextForService);
                            clientofService3SubForGupiao.ClientCredentials.UserName.UserName = userName;
                            clientofService3SubForGupiao.ClientCredentials.UserName.Password = userPassword;
                            clientofService3SubForGupiao.SubscribeCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(clientOfService3Subjecter_AutoSubscribeCompleted);
                            // The call returns at once; the second argument true comes back as
                            // UserState, which the completion handler requires before it acts.
                            clientofService3SubForGupiao.SubscribeAsync("用户名为:jqb,密码为:jeffSail的用户请求从Jqb502端口的订阅服务!", true);
                        }
                    }
                }
                // Checked independently of the stock block, so a single call can link both
                // markets.
                if (jqbSetForDataQiHuoBool)
                {
                    if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(userPassword))
                    {
                        if (aLinkQihuoBool)
                        {
                            clientofService3SubForQiHuo = new Service3ForQiHuo.MySubscriptionService3Client(ContextForService);
                            clientofService3SubForQiHuo.ClientCredentials.UserName.UserName = userName;
                            clientofService3SubForQiHuo.ClientCredentials.UserName.Password = userPassword;
                            clientofService3SubForQiHuo.SubscribeCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(clientofService3SubForQiHuo_SubscribeCompleted);
                            clientofService3SubForQiHuo.SubscribeAsync("用户名为:jqb,密码为:jeffSail的用户请求从Jqb502端口的订阅服务!", true);
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                LogHelp.LogError(e1.ToString());
            }
        }

        /// <summary>
        /// Forwards the proxy's stored credentials, with parmInt0 and parmInt1 as the stock and
        /// futures link flags.
        /// </summary>
        internal void JqbLinkFuwuqiSubData(NPH.NetworkProxy np)
        {
            try
            {
                JqbLinkFuwuqiSubData(np.strUserName,np.strUserPassword,np.parmInt0,np.parmInt1);
            }
            catch (Exception e1)
            {
                LogHelp.LogError(e1.ToString());
            }
        }

        /// <summary>
        /// 检查当前到服务端的连接是否正常
        /// </summary>
        private void timerForLinkStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                // A faulted channel cannot be reused, so the whole client is re-created; passing
                // false for the other market keeps a healthy client from being replaced. Example:
                // stock faulted and futures open re-links only stock, with NativePlugin.parmInt0
                // still deciding whether stock is wanted.
                if (clientofService3SubForGupiao.InnerChannel.State == CommunicationState.Faulted)
                {
                    JqbLinkFuwuqiSubData(NativePlugin.strUserName, NativePlugin.strUserPassword, NativePlugin.parmInt0, false);
                }
                if (clientofService3SubForQiHuo.InnerChannel.State == CommunicationState.Faulted)
                {
                    JqbLinkFuwuqiSubData(NativePlugin.strUserName, NativePlugin.strUserPassword, false, NativePlugin.parmInt1);
                }
                return;
            }
            catch (Exception e1)
            {
                // Failures here go to the debug output only, not to LogHelp, so a tick that throws
                // leaves no entry in the error log.
                System.Diagnostics.Debug.WriteLine(e1.ToString());
            }
        }

        /// <summary>
        /// 订阅完成的处理函数
        /// </summary>
        private void clientOfService3Subjecter_AutoSubscribeCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                // Only calls made with UserState true, as JqbLinkFuwuqiSubData makes them, are
                // handled; a null or non-bool UserState makes the cast throw into the catch below.
                if ((bool)e.UserState)
                {
                    if (e.Error == null)
                    {
                        // The flag is set before data is requested, and the save is queued last so
                        // it runs after this handler has finished its work.
                        subscribedForGupiao = true;
                        JqbRequestGupiaoDataAfterLinkSer3Ok(true);
                        statusBarLabelForDongTaiZiXun.Content = "已经订阅到服务端数据！" + DateTime.Now.ToString();
                        JqbSaveStatusAsyn();
                    }
                    else
                    {
                        // On error only the message is logged; subscribedForGupiao keeps its
                        // previous value and no new subscription is attempted here.
                        LogHelp.LogError(e.Error.Message.ToString());
                    }
                }
            }
            catch (Exception e1)
            {
                LogHelp.LogError(e1.ToString());
            }
        }

        /// <summary>
        /// 保存客户端状态(SerializeFactory), 排在界面线程上稍后执行, 不阻塞订阅的回调.
        /// </summary>
        private void JqbSaveStatusAsyn()
        {
            // BeginInvoke queues SerializeFactory on the window's dispatcher and returns at once;
            // several calls in a row queue several saves, which run one after another on the UI
            // thread.
            Dispatcher.BeginInvoke(new Action(SerializeFactory));
        }
    }
}
