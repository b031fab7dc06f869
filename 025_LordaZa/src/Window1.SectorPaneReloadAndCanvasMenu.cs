/*
 * Rebuilds a sector's row list for a list view and handles the context-menu actions of chart
 * canvases, as handlers on small context classes nested in Window1. The two list handlers take a
 * sector name from listView1, reorder that sector's id list in the owner's dictionary by one
 * per-id value, then refill listView2 from the reordered list. The canvas classes carry the owner
 * window, a chart label string and a tab item into their handlers. Each menu handler edits
 * per-label state in the owner window's dictionaries, marks that label changed, rebuilds the
 * canvas menus and then calls InitZhouQiTu. Any exception in a handler is caught and logged, so a
 * failing step does not stop the UI.
 */
namespace LordaZa {
    using System;


    using System.CodeDom.Compiler;


    using System.Runtime;

    using System.ServiceModel;

    using System.ServiceModel.Configuration;


    using System.Collections.Generic;



    using System.Collections;

    using System.Linq;

    using System.Data;

    using SolbeTix;

    using SelvoLin;

    using ZendeVo;

    using ObservableClass;

    using System.Windows.Input;

    using System.Windows.Forms.Integration;



    using AvalonDock;


    using ClientMethodClass;


    using GalleRix;


    using MyLovePingZhongClass;




    using System.ServiceModel.Channels;

    using System.Windows;





    using Microsoft.Win32;

    using System.Security.Cryptography;

    using System.Security.Cryptography.X509Certificates;




    using ObrivexQiHuoClass;

    using ObrivexOrder;


    using System.Windows.Controls;

    using System.Security.Principal;








    using System.Windows.Media.Animation;

    using System.Windows.Interop;

    using CTPInterop;
    using System.Runtime.Serialization.Json;
    using System.Windows.Threading;

    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {

        
        #pragma warning disable 1591
        

        #pragma warning restore 1591

        internal sealed partial class DockLayoutHost {

            /// <summary>
            /// Button handler that reorders the selected sector's ids by their HutongDuoShaoCi
            /// value, ascending, and rebuilds listView2 in that order. It differs from
            /// ReloadRowsFromSelection only in that sort key.
            /// </summary>
            public void LoadRowsFromSelection(object sender, System.Windows.RoutedEventArgs args) {
                try {
                    string banKuaiName = "";
                    // An index of 0 or -1 (no selection) both fall to the constant name, so the
                    // first entry of listView1 is never used by its own text.
                    if (Holders.SelectorSelectedIndex.Invoke(listView1) > 0) {
                        banKuaiName = (string)Holders.SelectorSelectedItem.Invoke(listView1);
                    } else {
                        banKuaiName = Holders.StringTable.GetConstant(1904);
                    }
                    // The keys and sort values are copied here first, because the id list itself
                    // is cleared below. The deferred OrderBy reads this dictionary, not the list,
                    // so clearing the list does not empty the sort.
                    System.Collections.Generic.Dictionary<int, uint> sortValues = new System.Collections.Generic.Dictionary<int, uint>();
                    foreach (int id in Holders.LabelListDictItem.Invoke(Owner.obrivexBanKuaiFeiLeiDictClient, banKuaiName)) {
                        Holders.SetIntUIntDictionaryItem.Invoke(sortValues, id, Holders.MyLovePingZhongHutongDuoShaoCi.Invoke(Holders.MyLovePingZhongItem.Invoke(Window1.myLovePingZhongDict, id)));
                    }
                    // OrderBy is stable, so ids with equal values keep the order the dictionary
                    // yields. For example, ids 5, 7, 9 with values 3, 1, 3 come out as 7, 5, 9 if
                    // the dictionary yields them in insertion order.
                    System.Linq.IOrderedEnumerable<System.Collections.Generic.KeyValuePair<int, uint>> sorted = System.Linq.Enumerable.OrderBy<System.Collections.Generic.KeyValuePair<int, uint>, uint>(sortValues, pair => pair.Value);
                    // The list is cleared in place and refilled, so the owner's dictionary keeps
                    // the same list object for this sector. An exception between here and the end
                    // of the refill leaves the list holding only the ids added so far.
                    Holders.ListClear.Invoke(Holders.LabelListDictItem.Invoke(Owner.obrivexBanKuaiFeiLeiDictClient, banKuaiName));
                    foreach (System.Collections.Generic.KeyValuePair<int, uint> pair in sorted) {
                        Holders.IntListAdd.Invoke(Holders.LabelListDictItem.Invoke(Owner.obrivexBanKuaiFeiLeiDictClient, banKuaiName), pair.Key);
                    }
                    // The view is emptied before the loop, so each call shows exactly one row per
                    // id now in the list.
                    Holders.ItemCollectionClear.Invoke(Holders.ItemsControlItems.GetItems(listView2));
                    int rowNumber = 1;
                    foreach (int id in Holders.LabelListDictItem.Invoke(Owner.obrivexBanKuaiFeiLeiDictClient, banKuaiName)) {
                        System.Windows.Controls.ItemCollection items = Holders.ItemsControlItems.GetItems(listView2);
                        // Each row has 11 cells: row number, id, name, two formatted times and the
                        // count at even positions 0 to 10. Cells 1, 3, 5 and 7 hold one shared
                        // string constant, and cell 9 holds a different one.
                        string[] row = new string[11];
                        // Row numbers start at 1 and follow the sorted order, not the id.
                        row[0] = rowNumber.ToString();
                        row[1] = Holders.StringTable.GetConstant(3177);
                        row[2] = id.ToString();
                        row[3] = Holders.StringTable.GetConstant(3177);
                        row[4] = Holders.ConvertToString.BoxValue(Holders.JqbGetNameFromLabelForAllPinZhong.Call(id));
                        row[5] = Holders.StringTable.GetConstant(3177);
                        // The entry for the id is looked up again for each cell. This assumes
                        // every id in the sector list has an entry in myLovePingZhongDict; a
                        // missing one sends control to the catch.
                        System.DateTime firstTime = Holders.HutongTimeToDateTime.Call(Holders.MyLovePingZhongHutongTime.Invoke(Holders.MyLovePingZhongItem.Invoke(Window1.myLovePingZhongDict, id)));
                        row[6] = Holders.SectorRowTimeToString.Call(ref firstTime);
                        row[7] = Holders.StringTable.GetConstant(3177);
                        System.DateTime secondTime = Holders.HutongTimeToDateTime.Call(Holders.MyLovePingZhongHutongMessageTime.Invoke(Holders.MyLovePingZhongItem.Invoke(Window1.myLovePingZhongDict, id)));
                        row[8] = Holders.SectorRowTimeToString.Call(ref secondTime);
                        row[9] = Holders.StringTable.GetConstant(138226);
                        uint value = Holders.MyLovePingZhongHutongDuoShaoCi.Invoke(Holders.MyLovePingZhongItem.Invoke(Window1.myLovePingZhongDict, id));
                        row[10] = value.ToString();
                        Holders.ItemCollectionAdd.Invoke(items, Holders.ListViewRowOfCells.Call(row));
                        rowNumber++;
                    }
                    // Runs last, after both the stored list and the view hold the new order.
                    Holders.ObrivexMyLoveBanKuaiAndDictSer.Call(Owner);
                } catch (System.Exception ex) {
                    // The exception is turned to text and logged, and is not rethrown.
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
                }
            }

            /// <summary>
            /// Same steps as LoadRowsFromSelection, but the ids are sorted ascending by their
            /// HutongTime value, which is also the value shown in cell 6.
            /// </summary>
            public void ReloadRowsFromSelection(object sender, System.Windows.RoutedEventArgs args) {
                try {
                    string banKuaiName = "";
                    if (Holders.SelectorSelectedIndex.Invoke(listView1) > 0) {
                        banKuaiName = (string)Holders.SelectorSelectedItem.Invoke(listView1);
                    } else {
                        banKuaiName = Holders.StringTable.GetConstant(1904);
                    }
                    System.Collections.Generic.Dictionary<int, uint> sortValues = new System.Collections.Generic.Dictionary<int, uint>();
                    foreach (int id in Holders.LabelListDictItem.Invoke(Owner.obrivexBanKuaiFeiLeiDictClient, banKuaiName)) {
                        // Only this line differs from LoadRowsFromSelection: the sort key is the
                        // time value, not the count.
                        Holders.SetIntUIntDictionaryItem.Invoke(sortValues, id, Holders.MyLovePingZhongHutongTime.Invoke(Holders.MyLovePingZhongItem.Invoke(Window1.myLovePingZhongDict, id)));
                    }
                    System.Linq.IOrderedEnumerable<System.Collections.Generic.KeyValuePair<int, uint>> sorted = System.Linq.Enumerable.OrderBy<System.Collections.Generic.KeyValuePair<int, uint>, uint>(sortValues, pair => pair.Value);
                    Holders.ListClear.Invoke(Holders.LabelListDictItem.Invoke(Owner.obrivexBanKuaiFeiLeiDictClient, banKuaiName));
                    foreach (System.Collections.Generic.KeyValuePair<int, uint> pair in sorted) {
                        Holders.IntListAdd.Invoke(Holders.LabelListDictItem.Invoke(Owner.obrivexBanKuaiFeiLeiDictClient, banKuaiName), pair.Key);
                    }
                    Holders.ItemCollectionClear.Invoke(Holders.ItemsControlItems.GetItems(listView2));
                    int rowNumber = 1;
                    foreach (int id in Holders.LabelListDictItem.Invoke(Owner.obrivexBanKuaiFeiLeiDictClient, banKuaiName)) {
                        System.Windows.Controls.ItemCollection items = Holders.ItemsControlItems.GetItems(listView2);
                        string[] row = new string[11];
                        row[0] = rowNumber.ToString();
                        row[1] = Holders.StringTable.GetConstant(3177);
                        row[2] = id.ToString();
                        row[3] = Holders.StringTable.GetConstant(3177);
                        row[4] = Holders.ConvertToString.BoxValue(Holders.JqbGetNameFromLabelForAllPinZhong.Call(id));
                        row[5] = Holders.StringTable.GetConstant(3177);
                        System.DateTime firstTime = Holders.HutongTimeToDateTime.Call(Holders.MyLovePingZhongHutongTime.Invoke(Holders.MyLovePingZhongItem.Invoke(Window1.myLovePingZhongDict, id)));
                        row[6] = Holders.SectorRowTimeToString.Call(ref firstTime);
                        row[7] = Holders.StringTable.GetConstant(3177);
                        System.DateTime secondTime = Holders.HutongTimeToDateTime.Call(Holders.MyLovePingZhongHutongMessageTime.Invoke(Holders.MyLovePingZhongItem.Invoke(Window1.myLovePingZhongDict, id)));
                        row[8] = Holders.SectorRowTimeToString.Call(ref secondTime);
                        row[9] = Holders.StringTable.GetConstant(138226);
                        uint value = Holders.MyLovePingZhongHutongDuoShaoCi.Invoke(Holders.MyLovePingZhongItem.Invoke(Window1.myLovePingZhongDict, id));
                        row[10] = value.ToString();
                        Holders.ItemCollectionAdd.Invoke(items, Holders.ListViewRowOfCells.Call(row));
                        rowNumber++;
                    }
                    Holders.ObrivexMyLoveBanKuaiAndDictSer.Call(Owner);
                } catch (System.Exception ex) {
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
                }
            }
        }

        /// <summary>
        /// Carries the owner window and the chart label to the canvas click handler, where the
        /// label is used as the key into the owner's per-chart dictionaries.
        /// </summary>
        internal sealed class ChartContext3 {
            public Window1 ownerWindow;
            public string labelForTuXing;
        }

        /// <summary>
        /// Holds the tab item passed to CreateContextMenu when a canvas menu is built.
        /// </summary>
        internal sealed class TabHeaderContext {
            public System.Windows.Controls.ContentControl tabItem;
        }

        /// <summary>
        /// Binds one canvas, picked by label and index, to a mouse-down handler that builds its
        /// context menu.
        /// </summary>
        internal sealed class CanvasClickBinding {
            public Window1.TabHeaderContext tabContext;
            public Window1.ChartContext3 labelContext;
            /// <summary>
            /// Position of the canvas in the label's canvas list in canvansList.
            /// </summary>
            public int indexOfCanvasEvent;

            /// <summary>
            /// Builds the menu lazily. The first mouse-down on a canvas whose context menu has no
            /// items builds it, and later clicks do nothing while the menu still has items.
            /// </summary>
            public void OnCanvasMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs args) {
                // The chain looks up the label's canvas list, the canvas at indexOfCanvasEvent,
                // its context menu and the item count. A count of 0 is the only case that leads to
                // a build.
                if (Holders.ItemCollectionCount.Invoke(Holders.ItemsControlItems.GetItems(Holders.FrameworkElementContextMenu.Invoke(Holders.CanvasListItem.Invoke(Holders.ChartCanvasesItem.Invoke(labelContext.ownerWindow.canvansList, labelContext.labelForTuXing), indexOfCanvasEvent)))) < 1) {
                    Holders.CreateContextMenu.Call(labelContext.ownerWindow, labelContext.labelForTuXing, tabContext.tabItem, indexOfCanvasEvent);
                }
            }
        }

        /// <summary>
        /// State shared by all menu handlers of one chart: owner window, label and the tab item
        /// that InitZhouQiTu redraws.
        /// </summary>
        internal sealed class ButtonContext {
            public Window1 ownerWindow;
            public string labelForTuXing;
            public System.Windows.Controls.ContentControl tabItem;
        }

        internal sealed partial class CanvasMenuState {
            /// <summary>
            /// The same ButtonContext may back several CanvasMenuState objects, so changes made
            /// through it affect the whole chart.
            /// </summary>
            public Window1.ButtonContext SharedState;
            /// <summary>
            /// Integer passed to InitZhouQiTu along with the label string.
            /// </summary>
            public int label;
            /// <summary>
            /// Index of the canvas this menu belongs to. Its row-status entry is at indexOfCanvas +
            /// 1.
            /// </summary>
            public int indexOfCanvas;
            public string zhiBiaoMoXingName;
            /// <summary>
            /// The menu item whose header ToggleOneDayMode rewrites to show the mode the next click
            /// switches to.
            /// </summary>
            public System.Windows.Controls.MenuItem menuItemOnlyOneDayQieHuan;

            /// <summary>
            /// Resets entry 0 of the chart's row-status list to a constant, then runs the shared
            /// sequence: set the changed flag, rebuild the menus, redraw.
            /// </summary>
            public void ResetChartStatus(object sender, System.Windows.RoutedEventArgs args) {
                try {
                    Holders.SetRowStatueListItem.Invoke(Holders.RowDefStatueDictItem.GetValue(Window1.rowDefStatueDictOfListHelp, SharedState.labelForTuXing), 0, Holders.StringTable.GetConstant(2696));
                    Holders.SetChartChangedFlag.Invoke(SharedState.ownerWindow.rowDefStatusEveryChangeddICTBool, SharedState.labelForTuXing, true);
                    // The menus are rebuilt before the redraw, so the redraw sees new menus that
                    // match the changed status.
                    Holders.CreateContextMenuForTuXinOnCanvas.Call(SharedState.ownerWindow, SharedState.labelForTuXing, false);
                    Holders.InitZhouQiTu.Call(SharedState.ownerWindow, SharedState.tabItem, label, SharedState.labelForTuXing, true);
                } catch (System.Exception ex) {
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
                }
            }

            /// <summary>
            /// Flips the chart's one-day flag in obrivexClientStatusSaveHelpForCanvas and sets the
            /// menu header to the other of two constants. Both branches mark the label changed in
            /// jqbClientStatusSaveHelpForCanvasChangedBool, not in the row-status flag dictionary.
            /// </summary>
            public void ToggleOneDayMode(object sender, System.Windows.RoutedEventArgs args) {
                try {
                    // The current flag picks the branch. For example, true leads to the header
                    // from constant 139783 and the flag set to false.
                    if (Holders.OnlyOneDayFlag.Invoke(Holders.CanvasClientStatusDictItem.Invoke(SharedState.ownerWindow.obrivexClientStatusSaveHelpForCanvas, SharedState.labelForTuXing))) {
                        Holders.SetDocumentTitleOrHeader.Invoke(menuItemOnlyOneDayQieHuan, Holders.StringTable.GetConstant(139783));
                        Holders.SetOnlyOneDayFlag.Invoke(Holders.CanvasClientStatusDictItem.Invoke(SharedState.ownerWindow.obrivexClientStatusSaveHelpForCanvas, SharedState.labelForTuXing), false);
                        Holders.SetChartChangedFlag.Invoke(SharedState.ownerWindow.jqbClientStatusSaveHelpForCanvasChangedBool, SharedState.labelForTuXing, true);
                    } else {
                        Holders.SetDocumentTitleOrHeader.Invoke(menuItemOnlyOneDayQieHuan, Holders.StringTable.GetConstant(139723));
                        Holders.SetOnlyOneDayFlag.Invoke(Holders.CanvasClientStatusDictItem.Invoke(SharedState.ownerWindow.obrivexClientStatusSaveHelpForCanvas, SharedState.labelForTuXing), true);
                        Holders.SetChartChangedFlag.Invoke(SharedState.ownerWindow.jqbClientStatusSaveHelpForCanvasChangedBool, SharedState.labelForTuXing, true);
                    }
                    // Sets the label's entry in kShowLastWeiZiDictHelp to 0 whichever way the flag
                    // went, before the redraw.
                    Holders.SetChartLabelItem.Invoke(SharedState.ownerWindow.kShowLastWeiZiDictHelp, SharedState.labelForTuXing, 0);
                    Holders.CreateContextMenuForTuXinOnCanvas.Call(SharedState.ownerWindow, SharedState.labelForTuXing, false);
                    Holders.InitZhouQiTu.Call(SharedState.ownerWindow, SharedState.tabItem, label, SharedState.labelForTuXing, true);
                } catch (System.Exception ex) {
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
                }
            }

            /// <summary>
            /// Blanks the status entry of this canvas and redraws the chart. The entry is written
            /// at indexOfCanvas + 1, so entry 0, which ResetChartStatus writes, is left alone. For
            /// example, index 2 blanks entry 3.
            /// </summary>
            public void RemoveCanvasAndShift(object sender, System.Windows.RoutedEventArgs args) {
                try {
                    // The label and canvas index are passed on before the status list changes.
                    Holders.FocusIndexSetter.Call(SharedState.labelForTuXing, indexOfCanvas);
                    Holders.RowStatueOrNameListItem.GetItemAt(Holders.RowDefStatueDictItem.GetValue(Window1.rowDefStatueDictOfListHelp, SharedState.labelForTuXing), indexOfCanvas + 1);
                    // The entry is set to an empty string rather than removed, so later entries
                    // keep their positions.
                    Holders.SetRowStatueListItem.Invoke(Holders.RowDefStatueDictItem.GetValue(Window1.rowDefStatueDictOfListHelp, SharedState.labelForTuXing), indexOfCanvas + 1, "");
                    Holders.SetChartChangedFlag.Invoke(SharedState.ownerWindow.rowDefStatusEveryChangeddICTBool, SharedState.labelForTuXing, true);
                    Holders.CreateContextMenuForTuXinOnCanvas.Call(SharedState.ownerWindow, SharedState.labelForTuXing, false);
                    // Called after the menus are rebuilt and before InitZhouQiTu, with only the
                    // label.
                    Holders.JqbZhiBiaoMoXingInfoDictDictCheckForCreateKChart.Call(SharedState.labelForTuXing);
                    Holders.InitZhouQiTu.Call(SharedState.ownerWindow, SharedState.tabItem, label, SharedState.labelForTuXing, true);
                } catch (System.Exception ex) {
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
                }
            }

            /// <summary>
            /// Adds one row and canvas to the chart and appends a matching status entry, then
            /// redraws.
            /// </summary>
            public void AddIndicatorFromList(object sender, System.Windows.RoutedEventArgs args) {
                try {
                    // A chart may hold at most 10 rows. At 10 or more, no indicator is added, and
                    // a message built from a constant is passed to MessageBoxShow.
                    if (Holders.RowDefListCount.Invoke(Holders.RowDefListItem.Invoke(SharedState.ownerWindow.rowDefList, SharedState.labelForTuXing)) < 10) {
                        // The row and canvas are added before the status entry is appended, so
                        // both grow by one in the same call.
                        Holders.JqbAddRowDefAndCanvansForTuXing.Call(SharedState.ownerWindow, SharedState.labelForTuXing, 1);
                        string zhiBiaoName = "";
                        // The keys are copied to a list so they can be read by index. The loop
                        // keeps the first key that TextEquals matches with the constant.
                        System.Collections.Generic.List<string> names = System.Linq.Enumerable.ToList<string>((System.Collections.Generic.IEnumerable<string>)Holders.DictionaryKeys.Invoke(Window1.jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiFuTu));
                        for (int i = 0; i < Holders.RowStatueOrNameListCount.Invoke(names); i++) {
                            string name = Holders.RowStatueOrNameListItem.GetItemAt(names, i);
                            // With no match, zhiBiaoName stays empty and the empty string is what
                            // gets appended.
                            if (Holders.TextEquals.Invoke(name, Holders.StringTable.GetConstant(150287))) {
                                zhiBiaoName = name;
                                break;
                            }
                        }
                        // Appends to the end of the label's status list, so the new entry follows
                        // all existing ones.
                        Holders.StringListAdd.Invoke(Holders.RowDefStatueDictItem.GetValue(Window1.rowDefStatueDictOfListHelp, SharedState.labelForTuXing), zhiBiaoName);
                        Holders.SetChartChangedFlag.Invoke(SharedState.ownerWindow.rowDefStatusEveryChangeddICTBool, SharedState.labelForTuXing, true);
                        Holders.CreateContextMenuForTuXinOnCanvas.Call(SharedState.ownerWindow, SharedState.labelForTuXing, false);
                        // Unlike the other handlers, this call passes false as its last argument.
                        Holders.InitZhouQiTu.Call(SharedState.ownerWindow, SharedState.tabItem, label, SharedState.labelForTuXing, false);
                    } else {
                        // Shown only at 10 or more rows. Nothing is added or redrawn in that case.
                        Holders.MessageBoxShow.Call(Holders.StringTable.GetConstant(150294));
                    }
                } catch (System.Exception ex) {
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
                }
            }
        }
    }
}
