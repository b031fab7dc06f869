/*
 * Nested helper classes hold the state that Window1's timer callbacks and button event handlers
 * need. A received futures batch first updates status-bar labels. It then hands its int-keyed
 * dictionary, under the static jqbLockForRecData lock, to a fixed series of chart, list and order
 * refreshers. The order-setting handlers parse combo-box text, write into the shared
 * jqbCtpOrderSetClass through Holders delegates and then call JqbSerCtpOrderSet. The sector and
 * futures button handlers close documents with one given title, size an observable grid collection
 * to their label list, copy the labels into jqbLabelListForShowTmp and rebind the grid. Apart from
 * the popup show/hide pair, every handler catches exceptions and logs them.
 */
using AvalonDock;
using ObrivexQiHuoClass;
using JqbStrtctForTransNew;
using SelvoLin;
using ObservableClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.ServiceModel;
using ZendeVo;
using System.Windows.Threading;
using SolbeTix;
using System.Windows.Interop;
using RenveNix;
using LorvaRia;
using System.Drawing.Imaging;

namespace LordaZa
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : CustomWindow,
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback
    {
        internal sealed partial class QiHuoListHolder
        {
            /// <summary>
            /// Writes the count of jqbQihuoList and the current local time both to the status bar
            /// and to the top of the log list, so the newest entry always shows first.
            /// </summary>
            public void LogReceivedPack(object state)
            {
                try
                {
                    Owner.statusBarLabelForReceivedPack.Content = Holders.StringTable.GetConstant(149849) + jqbQihuoList.Count.ToString() + Holders.StringTable.GetConstant(3177) + DateTime.Now.ToString();
                    Owner.jqbListViewForLog.Items.Insert(0, Holders.StringTable.GetConstant(149849) + jqbQihuoList.Count.ToString() + Holders.StringTable.GetConstant(3177) + DateTime.Now.ToString());
                }
                catch (Exception ex)
                {
                    Holders.SaveErrorLog.Log(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Bundles the window, the received batch and its channel name so that one object can
        /// travel into a callback.
        /// </summary>
        internal sealed class RecordBatchState
        {
            public Window1 OwnerWindow;
            public List<ObrivexQiHuo> jqbQihuoList;
            public string tongDaoName;
        }

        /// <summary>
        /// Pairs a batch context with the dictionary that the refreshers consume.
        /// </summary>
        internal sealed class DictUpdateState
        {
            public RecordBatchState Context;
            public Dictionary<int, ObrivexQiHuo> jqbQihuoDict;

            /// <summary>
            /// Updates the status label for the batch's channel, then runs the refreshers. Because
            /// they all sit in one try block, a throw in any of them skips the rest, and the
            /// exception is only logged.
            /// </summary>
            public void RefreshTongDaoData(object state)
            {
                try
                {
                    // While the left mouse button is held, the whole batch refresh is dropped, not
                    // deferred: nothing here retries it.
                    if (Mouse.LeftButton == MouseButtonState.Pressed)
                    {
                        return;
                    }
                    string name = Context.tongDaoName;
                    // A null channel name skips only the status-label step; the data refreshers
                    // below still run.
                    if (name != null)
                    {
                        // The first channel gets its name, the batch count and the time; the other
                        // two get fixed text and the time in their own labels. A name matching
                        // none of the three updates no label.
                        if (name == Holders.StringTable.GetConstant(80701))
                        {
                            Context.OwnerWindow.statusBarLabelForReceivedPack.Content = string.Concat(new string[]
                            {
                                Context.tongDaoName,
                                Holders.StringTable.GetConstant(149874),
                                Context.jqbQihuoList.Count.ToString(),
                                Holders.StringTable.GetConstant(3177),
                                DateTime.Now.ToString()
                            });
                        }
                        else if (name == Holders.StringTable.GetConstant(77931))
                        {
                            Context.OwnerWindow.statusBarLabelForReceivedPackCTP1.Content = Holders.StringTable.GetConstant(149881) + DateTime.Now.ToString();
                        }
                        else if (name == Holders.StringTable.GetConstant(77944))
                        {
                            Context.OwnerWindow.statusBarLabelForReceivedPackCTP2.Content = Holders.StringTable.GetConstant(149896) + DateTime.Now.ToString();
                        }
                    }
                    // The static lock keeps these refreshers from running at the same time as
                    // other code that takes jqbLockForRecData.
                    lock (Window1.jqbLockForRecData)
                    {
                        Holders.JqbTuXin15MinuteGengxin.Invoke(Context.OwnerWindow, jqbQihuoDict);
                        Holders.JqbTuXinMinuteOneGengxin.Invoke(Context.OwnerWindow, jqbQihuoDict);
                        // Unlike its neighbours, this refresher receives the window's own
                        // jqbXianShouDict, not the batch dictionary.
                        Holders.UpdateXianShouList.Invoke(Context.OwnerWindow, Context.OwnerWindow.jqbXianShouDict);
                        Holders.JqbFenShiTuGengxin.Invoke(Context.OwnerWindow, jqbQihuoDict);
                        Holders.JqbTuXingRightXinxiGengxin.Invoke(Context.OwnerWindow, jqbQihuoDict);
                        Holders.HoldingRefresher.Invoke(Context.OwnerWindow, jqbQihuoDict);
                        // Passes a new list built from the batch keys rather than the dictionary
                        // itself.
                        Holders.RefreshPingZhongList.Invoke(Context.OwnerWindow, jqbQihuoDict.Keys.ToList());
                        Holders.RefreshQiHuoOrders.Invoke(Context.OwnerWindow, jqbQihuoDict);
                        Holders.JqbTuXin15MiaoGengxin.Invoke(Context.OwnerWindow, jqbQihuoDict);
                    }
                    // Runs after the lock is released, and only if every refresher above completed
                    // without throwing.
                    Holders.JqbCtpXiaDanBanGengXingForRecDataing.Invoke(Context.OwnerWindow);
                }
                catch (Exception ex)
                {
                    Holders.SaveErrorLog.Log(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Holds the order-settings controls so that the button handlers can reach them.
        /// </summary>
        internal sealed class OrderSetState
        {
            public ComboBox comBoxForPriceOpen;
            public ComboBox comBoxForPriceClose;
            public ComboBox comBoxForVolOpen;
            public ComboBox comBoxForVolOpenSpePinZhong;
            public ComboBox comBoxForVolOpenSpe;
            public ListView listViewForVol;
            public Window1 OwnerWindow;

            /// <summary>
            /// Adds or updates a per-product volume entry, persists the order set and records the
            /// entry in the list view.
            /// </summary>
            public void SubmitVolumeOrder(object sender, RoutedEventArgs e)
            {
                try
                {
                    // An empty product or volume box only shows a status message; nothing is
                    // saved.
                    if (string.IsNullOrEmpty(comBoxForVolOpenSpePinZhong.Text) || string.IsNullOrEmpty(comBoxForVolOpenSpe.Text))
                    {
                        OwnerWindow.statusBarLabelForDongTaiZiXun.Content = Holders.StringTable.GetConstant(149911) + DateTime.Now.ToString();
                        return;
                    }
                    // Non-numeric text such as "abc" makes Convert.ToInt32 throw, which is caught
                    // and logged, leaving the settings untouched.
                    int volume = Convert.ToInt32(comBoxForVolOpenSpe.Text);
                    // Rejects zero and negative volumes, so 0 or -5 never reaches the dictionary.
                    if (volume < 1)
                    {
                        OwnerWindow.statusBarLabelForDongTaiZiXun.Content = Holders.StringTable.GetConstant(149936) + DateTime.Now.ToString();
                        return;
                    }
                    Holders.SetStringIntDictionaryItem.SetItem(Holders.JqbCtpOrderVolDict.Invoke(Window1.jqbCtpOrderSetClass), comBoxForVolOpenSpePinZhong.Text, volume);
                    Holders.JqbSerCtpOrderSet.Invoke();
                    // The row is the product text, a separator constant and the volume;
                    // ApplyListViewSelection later recovers the dictionary key from this text
                    // through VolumeListLineKey.
                    listViewForVol.Items.Insert(0, comBoxForVolOpenSpePinZhong.Text + Holders.StringTable.GetConstant(85383) + volume.ToString());
                }
                catch (Exception ex)
                {
                    Holders.SaveErrorLog.Log(ex.ToString());
                }
            }

            /// <summary>
            /// Deletes the selected volume row and, if its key exists, the matching dictionary
            /// entry.
            /// </summary>
            public void ApplyListViewSelection(object sender, RoutedEventArgs e)
            {
                try
                {
                    // SelectedIndex is -1 when no row is selected.
                    if (listViewForVol.SelectedIndex < 0)
                    {
                        OwnerWindow.statusBarLabelForDongTaiZiXun.Content = Holders.StringTable.GetConstant(149953) + DateTime.Now.ToString();
                        return;
                    }
                    string item = listViewForVol.Items[listViewForVol.SelectedIndex].ToString();
                    string key = Holders.VolumeListLineKey.Invoke(item);
                    // The dictionary is changed and re-persisted only when the key is present; the
                    // list row is removed either way.
                    if (Holders.PeriodOrVolumeContainsKey.Invoke(Holders.JqbCtpOrderVolDict.Invoke(Window1.jqbCtpOrderSetClass), key))
                    {
                        Holders.DictionaryRemove.Invoke(Holders.JqbCtpOrderVolDict.Invoke(Window1.jqbCtpOrderSetClass), key);
                        Holders.JqbSerCtpOrderSet.Invoke();
                    }
                    listViewForVol.Items.RemoveAt(listViewForVol.SelectedIndex);
                }
                catch (Exception ex)
                {
                    Holders.SaveErrorLog.Log(ex.ToString());
                }
            }

            /// <summary>
            /// All three boxes are parsed before any setter runs, so a bad value in any one of them
            /// throws before the order set is touched.
            /// </summary>
            public void SavePriceAndVolumeOrder(object sender, RoutedEventArgs e)
            {
                try
                {
                    int priceOpen = Convert.ToInt32(comBoxForPriceOpen.Text);
                    int priceClose = Convert.ToInt32(comBoxForPriceClose.Text);
                    int volOpen = Convert.ToInt32(comBoxForVolOpen.Text);
                    Holders.SetOrderSetForPriceOpen.Invoke(Window1.jqbCtpOrderSetClass, priceOpen);
                    Holders.SetOrderSetForPriceClose.Invoke(Window1.jqbCtpOrderSetClass, priceClose);
                    Holders.SetOrderSetVolOpen.Invoke(Window1.jqbCtpOrderSetClass, volOpen);
                    Holders.JqbSerCtpOrderSet.Invoke();
                }
                catch (Exception ex)
                {
                    Holders.SaveErrorLog.Log(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Carries the label list that the button applies after clearing the shown labels.
        /// </summary>
        internal sealed class LoveButtonHandler
        {
            public List<int> list;
            public Window1 OwnerWindow;

            /// <summary>
            /// Empties jqbLabelListForShowTmp first, then hands the window and the list to
            /// LabelSelectionApplier.
            /// </summary>
            public void ClearShowTmpLabels(object sender, RoutedEventArgs e)
            {
                try
                {
                    OwnerWindow.jqbLabelListForShowTmp.Clear();
                    Holders.LabelSelectionApplier.Invoke(OwnerWindow, list);
                }
                catch (Exception ex)
                {
                    Holders.SaveErrorLog.Log(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Holds the sector popup so that a routed event can open it and a mouse event can close
        /// it; these two methods have no exception handling.
        /// </summary>
        internal sealed class BanKuaiPopupHandler
        {
            public Popup popupForBanKuaiFenLei;

            public void ShowBanKuaiPopup(object sender, RoutedEventArgs e)
            {
                popupForBanKuaiFenLei.IsOpen = true;
            }

            public void HideBanKuaiPopup(object sender, MouseEventArgs e)
            {
                popupForBanKuaiFenLei.IsOpen = false;
            }
        }

        /// <summary>
        /// Handles a sector entry: it links back to the popup handler and carries the labels to
        /// display.
        /// </summary>
        internal sealed class BanKuaiItemHandler
        {
            public BanKuaiPopupHandler BanKuaiHandler;
            public List<int> list;
            public Window1 OwnerWindow;

            public void RebuildDockGrid(object sender, RoutedEventArgs e)
            {
                try
                {
                    // The picked entry closes its popup (the button's lambda in Window1.SectorButtonsAndTwsControl does).
                    BanKuaiHandler.popupForBanKuaiFenLei.IsOpen = false;
                    // Closes each docked document whose title matches string-table constant
                    // 137430.
                    foreach (DocumentContent document in Holders.DockingManagerDocuments.Invoke(OwnerWindow.jqbDockManager))
                    {
                        if (Holders.TextEquals.TitleEquals(Holders.ContentOrTitle.GetTitle(document), Holders.StringTable.GetConstant(137430)))
                        {
                            Holders.ManagedContentClose.Invoke(document);
                        }
                    }
                    OwnerWindow.jqbGridViewObservableCollection.Clear();
                    // Rebuilds the collection with one fresh item per label, so three labels give
                    // three empty rows.
                    for (int i = 0; i < list.Count(); i++)
                    {
                        OwnerWindow.jqbGridViewObservableCollection.Add(Holders.NewJqbReportObservableClass.Invoke());
                    }
                    OwnerWindow.jqbLabelListForShowTmp.Clear();
                    // The label copy keeps list order, which lines the labels up with the new rows
                    // by index.
                    foreach (int label in list)
                    {
                        OwnerWindow.jqbLabelListForShowTmp.Add(label);
                    }
                    // Rebinding comes last, after both the rows and the labels are in place.
                    Holders.ObrivexBindingDataGridForGupiaoandQihuoStatus.Invoke(OwnerWindow);
                }
                catch (Exception ex)
                {
                    Holders.SaveErrorLog.Log(ex.ToString());
                }
            }
        }

        internal sealed class QihuoButtonHandler
        {
            public List<int> list;
            public Window1 OwnerWindow;

            /// <summary>
            /// Does the same rebuild as the sector handler, but fills the futures collection with
            /// futures items and leaves any popup alone.
            /// </summary>
            public void RebuildQihuoDockGrid(object sender, RoutedEventArgs e)
            {
                try
                {
                    foreach (DocumentContent document in Holders.DockingManagerDocuments.Invoke(OwnerWindow.jqbDockManager))
                    {
                        if (Holders.TextEquals.TitleEquals(Holders.ContentOrTitle.GetTitle(document), Holders.StringTable.GetConstant(137430)))
                        {
                            Holders.ManagedContentClose.Invoke(document);
                        }
                    }
                    OwnerWindow.jqbGridViewObserCollForQihuo.Clear();
                    for (int i = 0; i < list.Count(); i++)
                    {
                        OwnerWindow.jqbGridViewObserCollForQihuo.Add(Holders.NewJqbQiHuoObservableClass.Invoke());
                    }
                    OwnerWindow.jqbLabelListForShowTmp.Clear();
                    foreach (int label in list)
                    {
                        OwnerWindow.jqbLabelListForShowTmp.Add(label);
                    }
                    Holders.ObrivexBindingDataGridForGupiaoandQihuoStatus.Invoke(OwnerWindow);
                }
                catch (Exception ex)
                {
                    Holders.SaveErrorLog.Log(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Steps through a label list, applying one label per timer tick.
        /// </summary>
        internal sealed class LabelTicker2
        {
            public List<int> labelList;
            public DispatcherTimer timer;
            public int index;
            public Window1 OwnerWindow;

            /// <summary>
            /// With three labels, ticks one to three apply indexes 0 to 2 and the fourth tick stops
            /// the timer. The index is never reset here, so a restarted timer stops again on its
            /// first tick.
            /// </summary>
            public void TickLabelList(object sender, EventArgs e)
            {
                try
                {
                    if (index < labelList.Count)
                    {
                        // Each label is applied with empty text and false.
                        Holders.LabelTextApplier.Invoke(OwnerWindow, labelList[index], "", false);
                        index++;
                    }
                    else
                    {
                        timer.Stop();
                    }
                }
                catch (Exception ex)
                {
                    Holders.SaveErrorLog.Log(ex.ToString());
                }
            }
        }

        internal sealed partial class ChartContext2
        {
            /// <summary>
            /// Pairs the owning window with one int label.
            /// </summary>
            public Window1 Owner;
            public int label;
        }
    }
}
