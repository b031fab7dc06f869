using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using ClientMethodClass;
using Holders;
using SolbeTix;
using ZendeVo;
using ObrivexQiHuoClass;
using MyLovePingZhongClass;
namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        internal sealed partial class DockTimerHandler
        {
            public void OnDockTimerTick(object sender, EventArgs args)
            {
                try
                {
                    // Close the old dock windows before restoring the layout; the timer stops only
                    // when both calls succeed, so a failed attempt is retried on the next tick.
                    Owner.CloseOldDockWindow(false);
                    Owner.CorrentDock();
                    // Stopping here makes the layout restore a one-shot action once it has worked.
                    timerForDock.Stop();
                }
                catch (Exception e)
                {
                    // Exceptions are only logged, so the timer keeps running and the restore is
                    // attempted again.
                    StringHelp.AddLog(e.ToString());
                }
            }
        }

#if OTHER_VERSION
        // Uncalled closures of another version (README, "Left out of the build"): their refresh steps (UpdateScreenList,
        // SinglePushQuotesTick, RefreshQiHuo*/RefreshReport*, myGlobal, Gregorian, FillOrNotPinZhongModel) exist nowhere.
        /// <summary>
        /// 报价推送数据到前台客户端
        /// </summary>
        internal sealed class QiHuoRefresher
        {
            public Dictionary<int, ObrivexQiHuo> QiHuoDict;
            public Window1 Owner;

            /// <summary>
            /// Pushes one batch of quotes, keyed by instrument code, to every quote view; any
            /// failure is logged and the batch is dropped.
            /// </summary>
            public void RefreshQiHuoData(object state)
            {
                try
                {
                    // While the left mouse button is held, the whole batch is skipped rather than
                    // deferred, so those quotes never reach the views and the next batch simply
                    // replaces them.
                    if (Mouse.LeftButton == MouseButtonState.Pressed)
                    {
                        return;
                    }
                    Owner.UpdateScreenList(QiHuoDict);
                    Owner.SinglePushQuotesTick(QiHuoDict);
                    // The trade-tick list is read from the window's own dictionary, not from this
                    // batch.
                    Owner.UpdateXianShouList(Owner.jqbXianShouDict);
                    Owner.RefreshQiHuoFenShi(QiHuoDict);
                    Owner.RefreshQiHuoPanKou(QiHuoDict);
                    Owner.RefreshQiHuoChiCang(QiHuoDict);
                    // Only the codes in this batch are passed, so the instrument list refreshes
                    // just the rows that changed.
                    Owner.RefreshPingZhongList(QiHuoDict.Keys.ToList<int>());
                    Owner.RefreshQiHuoOrders(QiHuoDict);
                    Owner.RefreshQiHuoZhiBiao(QiHuoDict);
                }
                catch (Exception e)
                {
                    StringHelp.AddLog(e.ToString());
                }
            }
        }

        /// <summary>
        /// 报告推送
        /// </summary>
        internal sealed class GuPiaoUpdateContext
        {
            public Dictionary<int, ObrivexReport> obrivexReportDict;
            public Window1 Owner;

            /// <summary>
            /// Pushes one batch of reports to the views, in the same way as the quote refresh but
            /// without the mouse-button check, so reports are never skipped.
            /// </summary>
            public void RefreshReportData(object state)
            {
                try
                {
                    Owner.SinglePushObrivexReportTick(obrivexReportDict);
                    Owner.RefreshReportFenShi(obrivexReportDict);
                    // The trade-tick list is refreshed from the window's dictionary on every
                    // report batch as well as on every quote batch.
                    Owner.UpdateXianShouList(Owner.jqbXianShouDict);
                    Owner.RefreshReportPanKou(obrivexReportDict);
                    Owner.RefreshReportChiCang(obrivexReportDict);
                    Owner.RefreshReportOrders(obrivexReportDict);
                    Owner.RefreshPingZhongList(obrivexReportDict.Keys.ToList<int>());
                    Owner.RefreshReportZhouQi(obrivexReportDict);
                    Owner.RefreshReportZhiBiao(obrivexReportDict);
                }
                catch (Exception e)
                {
                    StringHelp.AddLog(e.ToString());
                }
            }
        }

        internal sealed class ZhuLiMappingState
        {
            public Window1 Owner;
            public Dictionary<int, Dictionary<uint, uint>> obrivexZhuLiDuiZhaoBiaoDictDict;
        }

        /// <summary>
        /// 自动切换品种时同步关注品种
        /// </summary>
        internal sealed class FavoriteSyncHandler
        {
            public ZhuLiMappingState MappingState;
            public bool autoChangeBool;
            public int countOfBaoLiuForOld;

            /// <summary>
            /// Brings the favourite list and the favourite sector list back into step after an
            /// automatic instrument switch; it runs inside a try so any failure only logs and
            /// leaves both lists partly updated.
            /// </summary>
            public void SyncFavorites()
            {
                try
                {
                    // The global mapping table is replaced by the one in this state object before
                    // anything else, even when automatic switching is off.
                    myGlobal.obrivexZhuLiDuiZhaoBiaoDict = MappingState.obrivexZhuLiDuiZhaoBiaoDictDict;
                    // One timestamp is taken up front so every entry added in this pass has the
                    // same add and update time.
                    uint nowTime = Gregorian.DateTime2Uint(DateTime.Now);
                    if (autoChangeBool)
                    {
                        //保留一定的旧模式品种
                        List<int> tempPingZhongForDel = Window1.GetPingZhongForBaoLiu(myLovePingZhongDict.Keys.ToList<int>(), countOfBaoLiuForOld);
                        foreach (int pzDm in tempPingZhongForDel)
                        {
                            // Existing entries are left alone so their original add time is kept.
                            if (!myLovePingZhongDict.ContainsKey(pzDm))
                            {
                                myLovePingZhongDict[pzDm] = new MyLovePingZhong();
                                myLovePingZhongDict[pzDm].AddTime = nowTime;
                                myLovePingZhongDict[pzDm].UpdateTime = nowTime;
                            }

                            // Kept instruments go to the front of the sector list, and duplicates
                            // are not inserted again.
                            if (!MappingState.Owner.obrivexBanKuaiFeiLeiDictClient[StringTable.GetConstant(1904)].Contains(pzDm))
                            {
                                MappingState.Owner.obrivexBanKuaiFeiLeiDictClient[StringTable.GetConstant(1904)].Insert(0, pzDm);
                            }
                        }
                        // Codes to delete are gathered first because removing from
                        // myLovePingZhongDict while enumerating it would throw; the key list is
                        // copied for the same reason.
                        List<int> findNotHasDel = new List<int>();
                        foreach (int pzDm in myLovePingZhongDict.Keys.ToList<int>())
                        {
                            // An entry is removed only when it was added by automatic switching,
                            // is not in the keep list and is not a fixed instrument; manually
                            // added and fixed favourites always stay.
                            if (Window1.IsAutoChangePingZhong(pzDm) && !tempPingZhongForDel.Contains(pzDm) && !Window1.IsFixedPingZhong(pzDm))
                            {
                                findNotHasDel.Add(pzDm);
                            }
                        }
                        foreach (int pzDm in findNotHasDel)
                        {
                            // The dictionary and the sector list are checked separately because an
                            // instrument may be in only one of them.
                            if (myLovePingZhongDict.ContainsKey(pzDm))
                            {
                                myLovePingZhongDict.Remove(pzDm);
                            }
                            if (MappingState.Owner.obrivexBanKuaiFeiLeiDictClient[StringTable.GetConstant(1904)].Contains(pzDm))
                            {
                                MappingState.Owner.obrivexBanKuaiFeiLeiDictClient[StringTable.GetConstant(1904)].Remove(pzDm);
                            }
                        }
                    }
                    // This sector is reset to an empty list on every call, whether or not
                    // automatic switching is on, and is then refilled by FillOrNotPinZhongModel.
                    MappingState.Owner.jqbBanKuaiForQihuoDict[StringTable.GetConstant(1923)] = new List<int>();
                    MappingState.Owner.FillOrNotPinZhongModel();
                }
                catch (Exception e)
                {
                    StringHelp.AddLog(e.ToString());
                }
            }
        }
#endif

        internal sealed partial class ControlHandlers
        {
            public Label labelForDllNameSpaceName;
            public Label labelForClassName;
            public Label labelForMethodName;
            public ListView listViewForJiaoYiMoXingSet2;
            public string obrivexRichTextBoxForXiangGuanXingDefaultString;
            public CheckBox checkBoxForDllInObrivexHistoryMinuteOneTodayDict;
            public CheckBox checkBoxForDllInObrivexHistoryMinuteOneBeforeTodayDict;
            public CheckBox checkBoxForDllInObrivexZiDingYiZhouQiDataTodayDict;
            public CheckBox checkBoxForDllInObrivexReportTodayDict;
            public CheckBox checkBoxForDllInObrivexReportBeforeTodayDict;
            public Window1 Owner;

            /// <summary>
            /// Stores the namespace only when the text has changed, so clicking again without
            /// editing does not update the status bar or reload the method info.
            /// </summary>
            public void OnDllNamespaceClick(object sender, MouseEventArgs args)
            {
                try
                {
                    if (textBoxForDllNameSpaceName.Text != Window1.brineDorNamespaceName)
                    {
                        Window1.brineDorNamespaceName = textBoxForDllNameSpaceName.Text;
                        // The status bar shows the new namespace followed by the current local
                        // time.
                        Owner.statusBarLabelForDongTaiZiXun.Content = StringTable.GetConstant(148802) + Window1.brineDorNamespaceName + StringTable.GetConstant(3177) + DateTime.Now.ToString();
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                }
                catch (Exception e)
                {
                    StringHelp.AddLog(e.ToString());
                }
            }

            /// <summary>
            /// Same rule as the namespace handler, applied to the class name.
            /// </summary>
            public void OnDllClassClick(object sender, MouseEventArgs args)
            {
                try
                {
                    if (textBoxForClassName.Text != Window1.brineDorClassName)
                    {
                        Window1.brineDorClassName = textBoxForClassName.Text;
                        Owner.statusBarLabelForDongTaiZiXun.Content = StringTable.GetConstant(148819) + Window1.brineDorClassName + StringTable.GetConstant(3177) + DateTime.Now.ToString();
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                }
                catch (Exception e)
                {
                    StringHelp.AddLog(e.ToString());
                }
            }

            /// <summary>
            /// Same rule as the namespace handler, applied to the method name.
            /// </summary>
            public void OnDllMethodClick(object sender, MouseEventArgs args)
            {
                try
                {
                    if (textBoxForMethodName.Text != Window1.brineDorMethodName)
                    {
                        Window1.brineDorMethodName = textBoxForMethodName.Text;
                        Owner.statusBarLabelForDongTaiZiXun.Content = StringTable.GetConstant(148832) + Window1.brineDorMethodName + StringTable.GetConstant(3177) + DateTime.Now.ToString();
                        Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                    }
                }
                catch (Exception e)
                {
                    StringHelp.AddLog(e.ToString());
                }
            }

            /// <summary>
            /// The method info is reloaded after the inputs are shown so the panel matches the
            /// names already stored, even those not yet confirmed by a click.
            /// </summary>
            public void ShowDllNameInputs(object sender, RoutedEventArgs args)
            {
                try
                {
                    labelForDllNameSpaceName.Visibility = Visibility.Visible;
                    labelForClassName.Visibility = Visibility.Visible;
                    labelForMethodName.Visibility = Visibility.Visible;
                    textBoxForDllNameSpaceName.Visibility = Visibility.Visible;
                    textBoxForClassName.Visibility = Visibility.Visible;
                    textBoxForMethodName.Visibility = Visibility.Visible;
                    Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                }
                catch (Exception e)
                {
                    StringHelp.AddLog(e.ToString());
                }
            }

            /// <summary>
            /// Hidden rather than collapsed, so the layout keeps its space; the stored names are
            /// kept and still used.
            /// </summary>
            public void HideDllNameInputs(object sender, RoutedEventArgs args)
            {
                try
                {
                    labelForDllNameSpaceName.Visibility = Visibility.Hidden;
                    labelForClassName.Visibility = Visibility.Hidden;
                    labelForMethodName.Visibility = Visibility.Hidden;
                    textBoxForDllNameSpaceName.Visibility = Visibility.Hidden;
                    textBoxForClassName.Visibility = Visibility.Hidden;
                    textBoxForMethodName.Visibility = Visibility.Hidden;
                    Owner.ObrivexMoXingCheckChangedEvent(Window1.brineDorNamespaceName, Window1.brineDorClassName, Window1.brineDorMethodName);
                }
                catch (Exception e)
                {
                    StringHelp.AddLog(e.ToString());
                }
            }

            /// <summary>
            /// Lets the user pick the strategy file; the dialog's default extension, filter and
            /// start folder depend on which engine radio button is checked.
            /// </summary>
            public void BrowseDllPath(object sender, RoutedEventArgs args)
            {
                try
                {
                    string defaultExt = StringTable.GetConstant(148847);
                    string filter = StringTable.GetConstant(148854);
                    string initialDirectory = Window1.jqbAppStartPath + StringTable.GetConstant(148889);
                    // A null IsChecked counts as unchecked, so the default settings apply.
                    if (Window1.radioButtonForMatlabEng.IsChecked == true)
                    {
                        defaultExt = StringTable.GetConstant(2759);
                        filter = StringTable.GetConstant(148914);
                        initialDirectory = Window1.jqbAppStartPath + StringTable.GetConstant(138006);
                    }
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    // The name is cleared so the dialog never opens with an earlier choice already
                    // selected.
                    openFileDialog.FileName = "";
                    openFileDialog.DefaultExt = defaultExt;
                    openFileDialog.Filter = filter;
                    openFileDialog.InitialDirectory = initialDirectory;
                    // ShowDialog returns null or false on cancel, and then the path box keeps its
                    // old value.
                    if (openFileDialog.ShowDialog() == true)
                    {
                        textBoxForDllPathAndFullName.Text = openFileDialog.FileName;
                    }
                }
                catch (Exception e)
                {
                    StringHelp.AddLog(e.ToString());
                }
            }
        }
    }
}
