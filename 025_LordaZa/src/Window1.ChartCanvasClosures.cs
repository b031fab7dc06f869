/*
 * Event handlers for chart panes in Window1 live in small context classes. Each class holds the
 * owner window and a chart label, and some also hold a tab item and a pane index; their methods
 * are attached to menu clicks, mouse events and size changes. The menu handlers edit the label's
 * row status list in rowDefStatueDictOfListHelp and set the focus index. They then mark the label
 * in rowDefStatusEveryChangeddICTBool, rebuild the context menu and redraw through InitZhouQiTu.
 * The mouse and size handlers zero the crosshair line data that jqbLinesDataForShiZiXianDict keeps
 * per label, or clear text blocks from obrivexTextBlockForShiZiXiaBiaoDict, and start or stop
 * disTimerforMouseMove. All work goes through delegates on Holders, and caught exceptions are
 * logged as strings through SaveErrorLog or ErrorLogger.
 */
#pragma warning disable 1591

namespace LordaZa {
    
    
    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        internal sealed partial class CanvasMenuState {
            
            /// <summary>
            /// Removes one pane row from the chart named by labelForTuXing. The row status list is
            /// addressed one slot past the pane index, which is why one branch removes at
            /// indexOfCanvas plus one.
            /// </summary>
            public void OnRowMoveClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    // The removal needs more than two row definitions. With 3 entries it goes
                    // ahead; with 2 the message branch runs and the chart state is left untouched.
                    if ((Holders.RowDefListCount.Invoke(Holders.RowDefListItem.Invoke(SharedState.ownerWindow.rowDefList, SharedState.labelForTuXing)) 
                                > 2)) {
                        // A pane index below 1 takes the last-entry path. With 4 canvases, for
                        // example, the focus index becomes 3 and the last status entry is removed
                        // instead of entry 1.
                        if ((indexOfCanvas < 1)) {
                            Holders.FocusIndexSetter.Call(SharedState.labelForTuXing, Holders.CanvasListCount.Invoke(Holders.ChartCanvasesItem.Invoke(SharedState.ownerWindow.canvansList, SharedState.labelForTuXing)) - 1);
                            Holders.RowStatueListRemoveAt.Invoke(Holders.RowDefStatueDictItem.GetValue(Window1.rowDefStatueDictOfListHelp, SharedState.labelForTuXing), Holders.RowStatueOrNameListCount.Invoke(Holders.RowDefStatueDictItem.GetValue(Window1.rowDefStatueDictOfListHelp, SharedState.labelForTuXing)) - 1);
                        }
                        else {
                            // For any other index, for example 2, the focus stays on 2 and status
                            // entry 3 is removed, keeping the one-slot shift.
                            Holders.FocusIndexSetter.Call(SharedState.labelForTuXing, indexOfCanvas);
                            Holders.RowStatueListRemoveAt.Invoke(Holders.RowDefStatueDictItem.GetValue(Window1.rowDefStatueDictOfListHelp, SharedState.labelForTuXing), (indexOfCanvas + 1));
                        }
                        // After either branch the changed flag, menu rebuild and redraw run in
                        // this order. The redraw gets false here, while the tab close handler
                        // passes true.
                        Holders.SetChartChangedFlag.Invoke(SharedState.ownerWindow.rowDefStatusEveryChangeddICTBool, SharedState.labelForTuXing, true);
                        Holders.CreateContextMenuForTuXinOnCanvas.Call(SharedState.ownerWindow, SharedState.labelForTuXing, false);
                        Holders.InitZhouQiTu.Call(SharedState.ownerWindow, SharedState.tabItem, label, SharedState.labelForTuXing, false);
                    }
                    else {
                        // The message text is fetched from the string table by its key.
                        Holders.MessageBoxShow.Call(Holders.StringTable.GetConstant(150341));
                    }
                }
                catch (System.Exception ex) {
                    // The exception is turned into a string and written by SaveErrorLog, so it
                    // does not leave the click event.
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
                }
            }
            
            /// <summary>
            /// Opens a properties window for the model named zhiBiaoMoXingName on this pane and
            /// fills it from the model info stored for this chart and pane.
            /// </summary>
            public void OnOpenAttributesClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    // Each click makes a new window instance and puts it in the owner's field,
                    // replacing any earlier one. The calls below act on this new instance.
                    SharedState.ownerWindow.jqbZhiBiaoMoXingShuXing = Holders.NewZhiBiaoMoXingShuXing.Call();
                    // BeforeOpenMoXingShuXing runs after the field is replaced and before the Yes
                    // and No handlers are attached.
                    Holders.BeforeOpenMoXingShuXing.Call(SharedState.ownerWindow);
                    Holders.AddMoXingShuXingYesEvent.Invoke(SharedState.ownerWindow.jqbZhiBiaoMoXingShuXing, ((LordaZa.MoXing.ZhiBiaoMoXingShuXing.YesEventHandler)(SharedState.ownerWindow.zhiBiaoMoXingShuXing_YesEvent)));
                    Holders.AddMoXingShuXingNoEvent.Invoke(SharedState.ownerWindow.jqbZhiBiaoMoXingShuXing, ((LordaZa.MoXing.ZhiBiaoMoXingShuXing.NoEventHandler)(SharedState.ownerWindow.zhiBiaoMoXingShuXing_NoEvent)));
                    // Show is called before the tag list and the item source further down are set
                    // on the window.
                    Holders.ShowZhiBiaoMoXingShuXing.Invoke(SharedState.ownerWindow.jqbZhiBiaoMoXingShuXing);
                    System.Collections.Generic.List<string> c;
                    // The tag list holds three strings in a fixed order: model name, pane index as
                    // text, chart label. For pane 2 it is name, "2", label, and any code that
                    // reads the tag by position relies on this order.
                    System.Collections.Generic.List<string> ii = Holders.NewStringList.Call();
                    Holders.StringListAdd.Invoke(ii, zhiBiaoMoXingName);
                    // indexOfCanvas is handed to IntToText by ref.
                    Holders.StringListAdd.Invoke(ii, Holders.IntToText.Call(ref indexOfCanvas));
                    Holders.StringListAdd.Invoke(ii, Holders.ConvertToString.BoxValue(SharedState.labelForTuXing));
                    c = ii;
                    Holders.SetToolTipOrPanelTag.Invoke(SharedState.ownerWindow.jqbZhiBiaoMoXingShuXing, c);
                    System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, SolbeTix.ObrivexZhiBiaoMoXingInfoClass>>> e;
                    // The nested dictionary is looked up by model name. A null result skips the
                    // item source, so the window keeps no items.
                    e = Holders.FindZhiBiaoMoXingInfoDict.Call(zhiBiaoMoXingName);
                    if ((e != null)) {
                        // From the model's info, the entries for this chart label and this pane
                        // index become the window's items.
                        Holders.MoXingShuXingSetItemsSource.Invoke(SharedState.ownerWindow.jqbZhiBiaoMoXingShuXing, Holders.ZhiBiaoMoXingInfoOfCanvas.Call(e, zhiBiaoMoXingName, SharedState.labelForTuXing, indexOfCanvas));
                    }
                }
                catch (System.Exception ex) {
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
                }
            }
        }
        
        /// <summary>
        /// Context shared by a chart tab's handlers: owner window, chart label, tab item and pane
        /// index. TabCloseContext reads all four through its TabContext field.
        /// </summary>
        internal sealed class TabLabelContext {
            
            public Window1 OwnerWindow;
            
            public string labelForTuXing;
            
            public System.Windows.Controls.ContentControl tabItem;
            
            /// <summary>
            /// Pane index; the row status list is written at this value plus one.
            /// </summary>
            public int indexOfCanvas;
        }
        
        /// <summary>
        /// Couples a tab context with the model name that OnTabCloseClick stores in the label's row
        /// status list.
        /// </summary>
        internal sealed class TabCloseContext {
            
            public Window1.TabLabelContext TabContext;
            
            /// <summary>
            /// The value that goes into row status entry indexOfCanvas plus one when the click
            /// runs.
            /// </summary>
            public string moXingNameTmp;
            
            /// <summary>
            /// Puts the picked indicator or model on one pane: the focus is set to the pane's index,
            /// and the name is written to the pane's row status at index plus one, the same shift
            /// seen in the row move; the chart's menus are renewed and it is drawn again.
            /// </summary>
            public void OnTabCloseClick(object a, System.Windows.RoutedEventArgs b) {
                try {
                    Holders.FocusIndexSetter.Call(TabContext.labelForTuXing, TabContext.indexOfCanvas);
                    Holders.SetRowStatueListItem.Invoke(Holders.RowDefStatueDictItem.GetValue(Window1.rowDefStatueDictOfListHelp, TabContext.labelForTuXing), (TabContext.indexOfCanvas + 1), moXingNameTmp);
                    Holders.SetChartChangedFlag.Invoke(TabContext.OwnerWindow.rowDefStatusEveryChangeddICTBool, TabContext.labelForTuXing, true);
                    Holders.CreateContextMenuForTuXinOnCanvas.Call(TabContext.OwnerWindow, TabContext.labelForTuXing, false);
                    // The chart's model info is checked for its rows before the redraw below runs
                    // with true, which measures the unit width again.
                    Holders.JqbZhiBiaoMoXingInfoDictDictCheckForCreateKChart.Call(TabContext.labelForTuXing);
                    // The label text comes from JqbGetLabelFromLabelTuXing at call time and is not
                    // taken from a field, unlike the row move handler.
                    Holders.InitZhouQiTu.Call(TabContext.OwnerWindow, TabContext.tabItem, Holders.JqbGetLabelFromLabelTuXing.Call(TabContext.OwnerWindow, TabContext.labelForTuXing), TabContext.labelForTuXing, true);
                }
                catch (System.Exception ex) {
                    // Failures in any step above are turned into strings and logged through
                    // SaveErrorLog.
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
                }
            }
        }
        
        /// <summary>
        /// Tab context without a pane index; CanvasMouseContext pairs it with the index of one
        /// pane.
        /// </summary>
        internal sealed class TabSelectContext {
            
            public Window1 OwnerWindow;
            
            public string labelForTuXing;
            
            public System.Windows.Controls.ContentControl tabItem;
        }
        
        internal sealed class CanvasMouseContext {
            
            public Window1.TabSelectContext TabContext;
            
            /// <summary>
            /// Pane index that selects both the crosshair entry and the canvas in the label's
            /// canvas list.
            /// </summary>
            public int indexOfCanvansForEvent;
            
            /// <summary>
            /// On mouse press, both crosshair lines of this pane are reset and the mouse-move timer
            /// starts.
            /// </summary>
            public void OnCanvasMouseDown(object a, System.Windows.Input.MouseEventArgs b) {
                try {
                    // Both conditions must hold: the label has crosshair data, and its entry count
                    // is above the pane index. Index 1 needs at least 2 entries; otherwise nothing
                    // happens and the timer stays stopped.
                    if ((Holders.CrosshairLinesContainsKey.Invoke(TabContext.OwnerWindow.jqbLinesDataForShiZiXianDict, TabContext.labelForTuXing) 
                                && (Holders.CrosshairEntryCount.Invoke(Holders.CrosshairLinesItem.Invoke(TabContext.OwnerWindow.jqbLinesDataForShiZiXianDict, TabContext.labelForTuXing)) > indexOfCanvansForEvent))) {
                        // The tab item is focused first, then the control returned by
                        // ParentContrledChend for the label.
                        Holders.UIElementFocus.Invoke(TabContext.tabItem);
                        Holders.UIElementFocus.Invoke(Holders.ParentContrledChend.Call(TabContext.OwnerWindow, TabContext.labelForTuXing));
                        Holders.SetLinesDataX1.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(TabContext.OwnerWindow.jqbLinesDataForShiZiXianDict, TabContext.labelForTuXing), indexOfCanvansForEvent), 0), 0D);
                        Holders.SetLinesDataX2.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(TabContext.OwnerWindow.jqbLinesDataForShiZiXianDict, TabContext.labelForTuXing), indexOfCanvansForEvent), 0), 0D);
                        Holders.SetLinesDataY1.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(TabContext.OwnerWindow.jqbLinesDataForShiZiXianDict, TabContext.labelForTuXing), indexOfCanvansForEvent), 0), 0D);
                        Holders.SetLinesDataY2.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(TabContext.OwnerWindow.jqbLinesDataForShiZiXianDict, TabContext.labelForTuXing), indexOfCanvansForEvent), 0), 0D);
                        Holders.SetLinesDataX1.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(TabContext.OwnerWindow.jqbLinesDataForShiZiXianDict, TabContext.labelForTuXing), indexOfCanvansForEvent), 1), 0D);
                        Holders.SetLinesDataX2.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(TabContext.OwnerWindow.jqbLinesDataForShiZiXianDict, TabContext.labelForTuXing), indexOfCanvansForEvent), 1), 0D);
                        Holders.SetLinesDataY1.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(TabContext.OwnerWindow.jqbLinesDataForShiZiXianDict, TabContext.labelForTuXing), indexOfCanvansForEvent), 1), 0D);
                        Holders.SetLinesDataY2.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(TabContext.OwnerWindow.jqbLinesDataForShiZiXianDict, TabContext.labelForTuXing), indexOfCanvansForEvent), 1), 0D);
                        // The timer starts only when the guard passed; OnCanvasMouseUp stops it.
                        Holders.DispatcherTimerStart.Invoke(TabContext.OwnerWindow.disTimerforMouseMove);
                    }
                }
                catch (System.Exception ex) {
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
                }
            }
            
            /// <summary>
            /// No key or count check comes first here. If the label or index lookup throws, the
            /// exception is logged, and the timer stop is skipped because it is the last step.
            /// </summary>
            public void OnCanvasMouseUp(object a, System.Windows.Input.MouseEventArgs b) {
                try {
                    // The canvas is made focusable before Focus is called on it.
                    Holders.SetUIElementFocusable.Invoke(Holders.CanvasListItem.Invoke(Holders.ChartCanvasesItem.Invoke(TabContext.OwnerWindow.canvansList, TabContext.labelForTuXing), indexOfCanvansForEvent), true);
                    Holders.UIElementFocus.Invoke(Holders.CanvasListItem.Invoke(Holders.ChartCanvasesItem.Invoke(TabContext.OwnerWindow.canvansList, TabContext.labelForTuXing), indexOfCanvansForEvent));
                    Holders.DispatcherTimerStop.Invoke(TabContext.OwnerWindow.disTimerforMouseMove);
                }
                catch (System.Exception ex) {
                    Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
                }
            }
        }
        
        /// <summary>
        /// Context for size and move events on all panes of one chart label.
        /// </summary>
        internal sealed class CanvasResizeContext {
            
            public Window1 OwnerWindow;
            
            public string labelForTuXing;
            
            public void OnCanvasSizeChanged(object a, System.Windows.SizeChangedEventArgs b) {
                try {
                    for (int c = 0; (c < Holders.CanvasListCount.Invoke(Holders.ChartCanvasesItem.Invoke(OwnerWindow.canvansList, labelForTuXing))); c = (c + 1)) {
                        Holders.SetLinesDataX1.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(OwnerWindow.jqbLinesDataForShiZiXianDict, labelForTuXing), c), 0), 0D);
                        Holders.SetLinesDataY1.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(OwnerWindow.jqbLinesDataForShiZiXianDict, labelForTuXing), c), 0), 0D);
                        Holders.SetLinesDataX2.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(OwnerWindow.jqbLinesDataForShiZiXianDict, labelForTuXing), c), 0), 0D);
                        Holders.SetLinesDataY2.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(OwnerWindow.jqbLinesDataForShiZiXianDict, labelForTuXing), c), 0), 0D);
                    }
                }
                catch (System.Exception ex) {
                    // The handlers in this class log through ErrorLogger, not SaveErrorLog.
                    Holders.ErrorLogger.Call(Holders.ConvertToString.BoxValue(ex));
                }
            }
            
            public void OnCanvasMouseMove(object a, System.Windows.Input.MouseEventArgs b) {
                if (Holders.CanvasKeyChecker.Invoke(OwnerWindow.canvansList, labelForTuXing)) {
                    try {
                        // The bound is the canvas count for the label, as in OnCanvasSizeChanged,
                        // while the index reads crosshair entries.
                        for (int c = 0; (c < Holders.CanvasListCount.Invoke(Holders.ChartCanvasesItem.Invoke(OwnerWindow.canvansList, labelForTuXing))); c = (c + 1)) {
                            Holders.SetLinesDataX1.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(OwnerWindow.jqbLinesDataForShiZiXianDict, labelForTuXing), c), 0), 0D);
                            Holders.SetLinesDataX2.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(OwnerWindow.jqbLinesDataForShiZiXianDict, labelForTuXing), c), 0), 0D);
                            Holders.SetLinesDataY1.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(OwnerWindow.jqbLinesDataForShiZiXianDict, labelForTuXing), c), 0), 0D);
                            Holders.SetLinesDataY2.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(OwnerWindow.jqbLinesDataForShiZiXianDict, labelForTuXing), c), 0), 0D);
                            Holders.SetLinesDataX1.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(OwnerWindow.jqbLinesDataForShiZiXianDict, labelForTuXing), c), 1), 0D);
                            Holders.SetLinesDataX2.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(OwnerWindow.jqbLinesDataForShiZiXianDict, labelForTuXing), c), 1), 0D);
                            Holders.SetLinesDataY1.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(OwnerWindow.jqbLinesDataForShiZiXianDict, labelForTuXing), c), 1), 0D);
                            Holders.SetLinesDataY2.Invoke(Holders.CrosshairLineAt.Invoke(Holders.CrosshairEntryAt.Invoke(Holders.CrosshairLinesItem.Invoke(OwnerWindow.jqbLinesDataForShiZiXianDict, labelForTuXing), c), 1), 0D);
                        }
                    }
                    catch (System.Exception ex) {
                        Holders.ErrorLogger.Call(Holders.ConvertToString.BoxValue(ex));
                    }
                }
            }
        }
        
        /// <summary>
        /// Context holding the owner window and chart label; CanvasClickHandler refers back to it
        /// through Owner.
        /// </summary>
        internal sealed class CanvasHost {
            
            public Window1 OwnerWindow;
            
            public string labelForTuXing;
            
            /// <summary>
            /// Clears the text and resets the margin of the first two crosshair text blocks for
            /// this label.
            /// </summary>
            public void OnTextBlockMouseDown(object a, System.Windows.Input.MouseEventArgs b) {
                try {
                    // The guard checks only that the outer list has at least one inner list. The
                    // code then reads items 0 and 1 of the first inner list, so that list needs
                    // two text blocks, or the exception path logs the failure.
                    if ((Holders.CrosshairTextBlocksContainsKey.Invoke(OwnerWindow.obrivexTextBlockForShiZiXiaBiaoDict, labelForTuXing) 
                                && (Holders.CrosshairTextBlockListCount.Invoke(Holders.CrosshairTextBlocksItem.Invoke(OwnerWindow.obrivexTextBlockForShiZiXiaBiaoDict, labelForTuXing)) > 0))) {
                        // Text is set to empty and the margin to a default Thickness, which is
                        // zero on every side, first for block 0 and then for block 1.
                        Holders.SetTextBlockText.Invoke(System.Linq.Enumerable.First<System.Windows.Controls.TextBlock>(System.Linq.Enumerable.First<System.Collections.Generic.List<System.Windows.Controls.TextBlock>>(Holders.CrosshairTextBlocksItem.Invoke(OwnerWindow.obrivexTextBlockForShiZiXiaBiaoDict, labelForTuXing))), "");
                        Holders.SetTextBlockMargin.Invoke(System.Linq.Enumerable.First<System.Windows.Controls.TextBlock>(System.Linq.Enumerable.First<System.Collections.Generic.List<System.Windows.Controls.TextBlock>>(Holders.CrosshairTextBlocksItem.Invoke(OwnerWindow.obrivexTextBlockForShiZiXiaBiaoDict, labelForTuXing))), default(System.Windows.Thickness));
                        Holders.SetTextBlockText.Invoke(Holders.CrosshairTextBlockListItem.Invoke(System.Linq.Enumerable.First<System.Collections.Generic.List<System.Windows.Controls.TextBlock>>(Holders.CrosshairTextBlocksItem.Invoke(OwnerWindow.obrivexTextBlockForShiZiXiaBiaoDict, labelForTuXing)), 1), "");
                        Holders.SetTextBlockMargin.Invoke(Holders.CrosshairTextBlockListItem.Invoke(System.Linq.Enumerable.First<System.Collections.Generic.List<System.Windows.Controls.TextBlock>>(Holders.CrosshairTextBlocksItem.Invoke(OwnerWindow.obrivexTextBlockForShiZiXiaBiaoDict, labelForTuXing)), 1), default(System.Windows.Thickness));
                    }
                }
                catch (System.Exception ex) {
                    Holders.ErrorLogger.Call(Holders.ConvertToString.BoxValue(ex));
                }
            }
        }
        
        internal sealed partial class CanvasClickHandler {
            
            /// <summary>
            /// Back link to the CanvasHost, which supplies the owner window and chart label;
            /// indexOfCanvas names the pane.
            /// </summary>
            public Window1.CanvasHost Owner;
            
            public int indexOfCanvas;
        }
    }
}

#pragma warning restore 1591
