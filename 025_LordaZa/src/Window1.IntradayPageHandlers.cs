#pragma warning disable 1591

namespace LordaZa {
    using SolbeTix;
    using ObservableClass;
    using ObrivexQiHuoClass;
    using SelvoLin;
    using MyLovePingZhongClass;
    using ObrivexOrder;
    using ClientMethodClass;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using AvalonDock;
    using System.Windows.Threading;
    using System.ServiceModel;
    using System.Timers;
    using System.Windows.Forms;
	using System.ServiceModel.Description;
    
    
    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {

        internal sealed partial class ChartContext2 {
            public void fenShiCanva_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
                try {
                    // The selected contract only switches when this label matches the column last
                    // recorded by the column hover handlers. Any failure is logged and the switch
                    // is skipped.
                    if (Window1.obrivexIsFocusIndexOfQuJian(this.label)) {
                        this.Owner.jqbComboBoxForPinZhong.Text = Window1.JqbGetCodeFromLabel(this.label);
                    }
                }
                catch (Exception ex) {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }
        }

        internal sealed class ChartPanel {
            public Window1.ChartContext2 PinZhongSource;
            public string labelForTuXing;
            public System.Windows.Controls.Grid gridForFenShiCode;
            public AvalonDock.DocumentContent docContentTmp;
            public System.Windows.Controls.ColumnDefinition columnDefinition2;
            public System.Windows.Controls.GridSplitter gridSplitterForFenShi;
            public System.Windows.Controls.Grid gridForFenShiRight;

            public void OnTuXingMouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
                this.docContentTmp.Focus();
                // While the pointer is over the chart the splitter ignores clicks, so mouse work
                // on the canvas near the edge is not taken as a drag. OnTuXingMouseLeave turns it
                // back on.
                this.gridSplitterForFenShi.IsHitTestVisible = false;
            }

            public void OnTuXingMouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
                this.gridSplitterForFenShi.IsHitTestVisible = true;
            }

            public void OnColumnSizeChanged(object sender, System.Windows.SizeChangedEventArgs e) {
                // Stores the live width of the second column against the KeyFuOne entry. Every
                // chart therefore shares one saved width.
                this.PinZhongSource.Owner.obrivexClientStatusSaveHelp1[Window1.KeyFuOne].GridBorderMargin = this.columnDefinition2.ActualWidth;
            }

            public void OnTuXingLoaded(object sender, System.EventArgs e) {
                try {
                    this.PinZhongSource.Owner.obrivexTuXingDocumentLoaded(this.labelForTuXing, this.docContentTmp);
                }
                catch (Exception ex) {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }

            public void OnTuXingActivated(object sender, System.EventArgs e) {
                try {
                    // Only the active document publishes its name to the auto-complete box.
                    // Otherwise the name is cleared so no inactive chart keeps receiving input.
                    if (this.docContentTmp.IsActiveDocument) {
                        this.PinZhongSource.Owner.autoCompleteBox1.documentNameActive = this.docContentTmp.Name;
                        // A stored unit width above 0.0001 counts as already measured, and
                        // activation then leaves it alone. A missing key or a near-zero value
                        // falls through to a fresh save.
                        if ((Window1.obrivexIsFenShiDocument(this.docContentTmp) 
                                    && this.PinZhongSource.Owner.jqbFenShiDanYuanWidthDict.ContainsKey(this.labelForTuXing) 
                                    && (this.PinZhongSource.Owner.jqbFenShiDanYuanWidthDict[this.labelForTuXing] > 0.0001))) {
                            return;
                        }
                        // This applies the same rule to K-line documents, which use their own
                        // width dictionary.
                        if ((Window1.obrivexIsKDocument(this.docContentTmp) 
                                    && this.PinZhongSource.Owner.kDanYuanWidthDict.ContainsKey(this.labelForTuXing) 
                                    && (this.PinZhongSource.Owner.kDanYuanWidthDict[this.labelForTuXing] > 0.0001))) {
                            return;
                        }
                        this.PinZhongSource.Owner.obrivexSaveFenShiDanYuanWidth(this.labelForTuXing);
                    }
                    else {
                        this.PinZhongSource.Owner.autoCompleteBox1.documentNameActive = "";
                    }
                }
                catch (Exception ex) {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }

            public void OnGridSizeChanged(object sender, System.Windows.SizeChangedEventArgs e) {
                try {
                    // A zero width or height means the grid is collapsed or not yet laid out.
                    // Saving or realigning then would record zero sizes.
                    if (((this.gridForFenShiCode.ActualWidth > 0) 
                                && (this.gridForFenShiCode.ActualHeight > 0))) {
                        if ((this.PinZhongSource.Owner.gridForCanvansParent[this.labelForTuXing].ActualHeight < this.PinZhongSource.Owner.obrivexGridHeigh400)) {
                            for (int row = 0; row < Window1.rowDefStatueDictOfListHelp[this.labelForTuXing].Count; row++) {
                                if ((Window1.rowDefStatueDictOfListHelp[this.labelForTuXing].Count > 3)) {
                                    Window1.rowDefStatueDictOfListHelp[this.labelForTuXing].RemoveRange(3, Window1.rowDefStatueDictOfListHelp[this.labelForTuXing].Count - 3);
                                }
                            }
                        }
                        // Once the parent is taller than 400, a row list shorter than the KeyFuOne
                        // template is replaced by a full copy of that template. Clearing first
                        // prevents rows from being duplicated.
                        if (((this.PinZhongSource.Owner.gridForCanvansParent[this.labelForTuXing].ActualHeight > this.PinZhongSource.Owner.obrivexGridHeigh400) 
                                    && (Window1.rowDefStatueDictOfListHelp[this.labelForTuXing].Count < Window1.rowDefStatueDictOfListHelp[Window1.KeyFuOne].Count))) {
                            Window1.rowDefStatueDictOfListHelp[this.labelForTuXing].Clear();
                            for (int row = 0; row < Window1.rowDefStatueDictOfListHelp[Window1.KeyFuOne].Count; row++) {
                                Window1.rowDefStatueDictOfListHelp[this.labelForTuXing].Add(Window1.rowDefStatueDictOfListHelp[Window1.KeyFuOne][row]);
                            }
                        }
                        // The width is saved before the controls are realigned, because the
                        // realignment reads the saved width for this label.
                        this.PinZhongSource.Owner.obrivexSaveFenShiDanYuanWidth(this.labelForTuXing);
                        this.PinZhongSource.Owner.JqbRedrawPankouXinXi(this.PinZhongSource.label, this.labelForTuXing, this.gridForFenShiRight);
                    }
                }
                catch (Exception poException) {
                    CJqbErrorLog.SaveErrorLog(poException.ToString());
                }
            }

            /// <summary>
            /// After the splitter drag ends, the width is saved again and the side grid realigned
            /// so they follow the new column split.
            /// </summary>
            public void OnSplitterDragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e) {
                try {
                    this.PinZhongSource.Owner.obrivexSaveFenShiDanYuanWidth(this.labelForTuXing);
                    this.PinZhongSource.Owner.JqbRedrawPankouXinXi(this.PinZhongSource.label, this.labelForTuXing, this.gridForFenShiRight);
                }
                catch (Exception ex) {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }

            public void OnColumnWidthRestore(object sender, System.Windows.RoutedEventArgs e) {
                try {
                    System.Windows.GridLengthConverter gridLengthConverter;

                    gridLengthConverter = new System.Windows.GridLengthConverter();
                    System.Windows.GridLength gridLength;

                    gridLength = ((System.Windows.GridLength)(gridLengthConverter.ConvertFrom(0d)));
                    // This acts as a toggle. If the right grid is hidden (width near 0), its width
                    // is recomputed and it is shown. Otherwise the column is set to 0 and the grid
                    // hides.
                    if ((this.gridForFenShiRight.ActualWidth < 0.0001)) {
                        gridLength = this.PinZhongSource.Owner.JqbPankouShowGridLength(this.labelForTuXing, gridLengthConverter);
                    }
                    // The column width is set before saving, so the saved width reflects the new
                    // layout.
                    this.columnDefinition2.Width = gridLength;
                    this.PinZhongSource.Owner.obrivexSaveFenShiDanYuanWidth(this.labelForTuXing);
                    this.PinZhongSource.Owner.JqbRedrawPankouXinXi(this.PinZhongSource.label, this.labelForTuXing, this.gridForFenShiRight);
                }
                catch (Exception ex) {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }
        }

        internal sealed class ShiDangState {
            public Window1.ChartPanel TuXingPanel;
            public Window1.ChartContext2 PinZhongSource;
            public System.Windows.Controls.Button buttonForShiDang;

            public void OnShiDangButtonClick(object sender, System.Windows.RoutedEventArgs e) {
                try {
                    // This flips the depth-of-book flag for this chart. The key must already
                    // exist, or the lookup throws and only a log line results.
                    if ((Window1.jqbPanKouShiDangBoolDictForWaiPan[this.TuXingPanel.labelForTuXing] == true)) {
                        Window1.jqbPanKouShiDangBoolDictForWaiPan[this.TuXingPanel.labelForTuXing] = false;
                    }
                    else {
                        Window1.jqbPanKouShiDangBoolDictForWaiPan[this.TuXingPanel.labelForTuXing] = true;
                    }
                    // The button text follows the new flag state. The right grid is then rebuilt
                    // so the depth rows appear or disappear.
                    if ((Window1.jqbPanKouShiDangBoolDictForWaiPan[this.TuXingPanel.labelForTuXing] == false)) {
                        this.buttonForShiDang.Content = Holders.StringTable.GetConstant(137626);
                    }
                    else {
                        this.buttonForShiDang.Content = Holders.StringTable.GetConstant(137631);
                    }
                    this.PinZhongSource.Owner.JqbRedrawPankouXinXi(this.PinZhongSource.label, this.TuXingPanel.labelForTuXing, this.TuXingPanel.gridForFenShiRight);
                }
                catch (Exception ex) {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }
        }

        internal sealed class ShiQuState {
            public Window1.ShiDangState ShiDangToggle;
            public Window1.ChartPanel TuXingPanel;
            public Window1.ChartContext2 PinZhongSource;
            public System.Windows.Controls.Button buttonForShiQu;

            public void OnShiQuButtonClick(object sender, System.Windows.RoutedEventArgs e) {
                try {
                    // This flips the exchange-time flag for this chart. A missing key throws and
                    // is only logged.
                    if ((Window1.jqbWaiPanTuXingShiQuJiaoYiSuo[this.TuXingPanel.labelForTuXing] == true)) {
                        Window1.jqbWaiPanTuXingShiQuJiaoYiSuo[this.TuXingPanel.labelForTuXing] = false;
                    }
                    else {
                        Window1.jqbWaiPanTuXingShiQuJiaoYiSuo[this.TuXingPanel.labelForTuXing] = true;
                    }
                    // When the flag is off, the button shows the instrument's exchange (as the page
                    // builder does). When it is on, it shows a fixed caption.
                    if ((Window1.jqbWaiPanTuXingShiQuJiaoYiSuo[this.TuXingPanel.labelForTuXing] == false)) {
                        this.buttonForShiQu.Content = Window1.ObrivexGetTreeViewLabelAndName(this.PinZhongSource.label).ExChange;
                    }
                    else {
                        this.buttonForShiQu.Content = "看图区";
                    }
                    // The width is saved after the toggle because the time display changes the
                    // space the chart needs.
                    this.PinZhongSource.Owner.obrivexSaveFenShiDanYuanWidth(this.TuXingPanel.labelForTuXing);
                }
                catch (Exception ex) {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }
        }

        internal sealed class FocusContext {
            public Window1 Owner;
            public string labelForTuXing;
        }

        internal sealed class HoverHandlerContext {
            public Window1.FocusContext QuJianContext;
            public int index;

            public void OnQuJianMouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
                // Entering a column only records the hovered index and shows it in the status bar.
                // The committed index and chart label are set on leave.
                Window1.jqbFocusIndexOfQuJianForMouseEnter = this.index;
                this.QuJianContext.Owner.statusBarLabelForDongTaiZiXun.Content = ("列: " + Window1.jqbFocusIndexOfQuJianForMouseEnter.ToString() + "  时间: " + System.DateTime.Now);
            }

            public void OnQuJianMouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
                // These values are read later by hover handlers such as fenShiCanva_MouseEnter to
                // decide which contract to switch to.
                Window1.jqbFocusIndexOfQuJian = this.index;
                Window1.jqblabelForTuXingMouseLeave = this.QuJianContext.labelForTuXing;
            }
        }

#if OTHER_VERSION
        // Uncalled handlers of another version (README, "Left out of the build"): no page creates TabItemHandler or FenGeLayoutHandler;
        // MaxMinNumberLength, obrivexGetKFuTubiaoWidthForLabel, obrivexConvertToFixedNumberForFloat exist nowhere.
        internal sealed class TabItemHandler {
            public Window1 Owner;
            public System.Windows.Controls.ContentControl tabItem;
            public string labelForTuXing;

            public void OnTabItemMouseDown(object sender, System.Windows.Input.MouseEventArgs e) {
                try {
                    // Clicking gives the tab focus so keyboard input goes to this chart. A failure
                    // is only logged.
                    this.tabItem.Focus();
                }
                catch (Exception ex) {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }

            public void OnTabItemMouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
                // Hovering alone moves focus to the tab.
                this.tabItem.Focus();
            }

            public void OnTabDragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e) {
                try {
                    // After a tab drag the document may have a new size, so the unit width is
                    // saved again.
                    this.Owner.obrivexSaveFenShiDanYuanWidth(this.labelForTuXing);
                }
                catch (Exception ex) {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }
        }

        internal sealed class LabelContext3 {
            public Window1 Owner;
            public string labelForTuXing;
        }

        internal sealed class LabelHolder {
            public int label;
        }

        internal sealed class FenGeLayoutHandler {
            public Window1.LabelHolder LabelHolder;
            public Window1.LabelContext3 LabelSource;
            public int fenGeNum;
            public System.Collections.Generic.List<System.Windows.Controls.TextBlock> textBlockZuoBiaoList;
            public System.Collections.Generic.List<System.Windows.Controls.TextBlock> textBlockZhangDieBiLiList;

            public void OnZuoBiaoSizeChanged(object sender, System.Windows.SizeChangedEventArgs e) {
                try {
                    for (int fenGeNum = 0; fenGeNum < this.fenGeNum; fenGeNum++) {
                        // Places the fenGeNum labels at evenly spaced heights that split the
                        // canvas into fenGeNum + 1 bands, so neither the top nor the bottom edge
                        // gets a label. For example, a height of 400 with fenGeNum 3 puts them at
                        // 100, 200 and 300.
                        double quJianZuiGaoZuoBiao = ((this.LabelSource.Owner.canvansList[this.LabelSource.labelForTuXing][0].ActualHeight * (fenGeNum + 1)) 
                                    / (this.fenGeNum + 1));
                        // The -33 left margin pulls the text into the axis gutter beside the
                        // canvas. The -7 top offset centres the text on its grid line.
                        this.textBlockZuoBiaoList[fenGeNum].Margin = new System.Windows.Thickness(-33, (quJianZuiGaoZuoBiao - 7), 0, 0);
                        // Turns a pixel height back into a price. Element [2] of the first stored
                        // list is the value at the canvas middle. The offset from the middle is
                        // divided by the Y scale. For example, with a height of 400, a scale of 2
                        // and [2] at 50, the label at 100 reads 50 - (100 - 200) / 2 = 100.
                        float valueForYHeigh = (Enumerable.First<System.Collections.Generic.List<float>>(this.LabelSource.Owner.kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[this.LabelSource.labelForTuXing])[2] 
                                    - ((float)((quJianZuiGaoZuoBiao 
                                        - (this.LabelSource.Owner.canvansList[this.LabelSource.labelForTuXing][0].ActualHeight / 2)) 
                                        / this.LabelSource.Owner.kDanYuanScanleYHeightDict[this.LabelSource.labelForTuXing][0])));
                        string lengthMaxMinFor900 = MaxMinNumberLength.obrivexMaxMinNumberLength(this.LabelHolder.label, valueForYHeigh);
                        this.textBlockZuoBiaoList[fenGeNum].Text = lengthMaxMinFor900;
                        // The percentage labels are optional. When their list is empty only prices
                        // are written. When it is not empty it must have at least fenGeNum
                        // entries.
                        if ((this.textBlockZhangDieBiLiList.Count > 0)) {
                            float spanFanWei = this.LabelSource.Owner.obrivexGetKFuTubiaoWidthForLabel(this.LabelHolder.label, this.LabelSource.labelForTuXing);
                            // The +7 offset puts the percentage just below the price label of the
                            // same band.
                            this.textBlockZhangDieBiLiList[fenGeNum].Margin = new System.Windows.Thickness(-33, (quJianZuiGaoZuoBiao + 7), 0, 0);
                            // This is the percentage change from spanFanWei. For example, a value
                            // of 105 against 100 gives 5.
                            this.textBlockZhangDieBiLiList[fenGeNum].Text = Window1.obrivexConvertToFixedNumberForFloat(((valueForYHeigh - spanFanWei) 
                                            / spanFanWei) 
                                        * 100f);
                        }
                    }
                }
                catch (Exception poException) {
                    CJqbErrorLog.SaveErrorLog(poException.ToString());
                }
            }
        }
#endif

        internal sealed class ChartLabelContext {
            public Window1 Owner;
            public string labelForTuXing;
        }

        internal sealed class AxisLabelState {
            public Window1.ChartLabelContext XiaBiaoContext;
            public System.Collections.Generic.List<System.Windows.Controls.TextBlock> textBlockXiaBiaoList;
            public int xiaBiaoNum;

            public void OnXiaBiaoSizeChanged(object sender, System.Windows.SizeChangedEventArgs e) {
                try {
                    for (int nowXiaBiaoIndex = 0; nowXiaBiaoIndex < this.xiaBiaoNum; nowXiaBiaoIndex++) {
                        // Spreads xiaBiaoNum labels from the left edge to the right edge of canvas
                        // 1, so the first sits at 0 and the last at the full width. With a width
                        // of 600 and 4 labels, the left margins are -14, 186, 386 and 586. The -14
                        // roughly centres each label on its tick. The +3 puts it just under the
                        // canvas. This needs xiaBiaoNum of 2 or more.
                        this.textBlockXiaBiaoList[nowXiaBiaoIndex].Margin = new System.Windows.Thickness((((nowXiaBiaoIndex * this.XiaBiaoContext.Owner.canvansList[this.XiaBiaoContext.labelForTuXing][1].ActualWidth) 
                                        / (this.xiaBiaoNum - 1)) - 14), (this.XiaBiaoContext.Owner.canvansList[this.XiaBiaoContext.labelForTuXing][1].ActualHeight + 3), 0, 0);
                    }
                }
                catch (Exception ex) {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            }
        }

        internal sealed class LineBuildContext {
            public Window1 Owner;
            public string labelForTuXing;
            public int Index;
        }

        internal sealed class LineBuildState {
            public Window1.LineBuildContext ShuXianContext;
            public int countOfShuXian;
            public ObservableClass.ObrivexLinesDataObservableCollection obrivexLinesFenShiShuXianDataObservableCollection;

            public void OnShuXianSizeChanged(object sender, System.Windows.SizeChangedEventArgs e) {
                for (int fenshiShuXianIndex = 0; (fenshiShuXianIndex 
                            < this.obrivexLinesFenShiShuXianDataObservableCollection.Count); fenshiShuXianIndex++) {
                    // Vertical grid line i sits at width * i / countOfShuXian. With a width of 800
                    // and a count of 4, the lines are at 0, 200, 400 and 600. Each line spans the
                    // full canvas height, so it must be recomputed on every resize.
                    this.obrivexLinesFenShiShuXianDataObservableCollection[fenshiShuXianIndex].X1 = ((this.ShuXianContext.Owner.canvansList[this.ShuXianContext.labelForTuXing][this.ShuXianContext.Index].ActualWidth * fenshiShuXianIndex) 
                                / this.countOfShuXian);
                    this.obrivexLinesFenShiShuXianDataObservableCollection[fenshiShuXianIndex].Y1 = 0;
                    this.obrivexLinesFenShiShuXianDataObservableCollection[fenshiShuXianIndex].X2 = ((this.ShuXianContext.Owner.canvansList[this.ShuXianContext.labelForTuXing][this.ShuXianContext.Index].ActualWidth * fenshiShuXianIndex) 
                                / this.countOfShuXian);
                    this.obrivexLinesFenShiShuXianDataObservableCollection[fenshiShuXianIndex].Y2 = this.ShuXianContext.Owner.canvansList[this.ShuXianContext.labelForTuXing][this.ShuXianContext.Index].ActualHeight;
                }
            }
        }
    }
}

#pragma warning restore 1591
