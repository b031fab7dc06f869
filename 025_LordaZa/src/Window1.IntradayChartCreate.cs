/*
 * Builds and lays out an intraday chart page for one instrument label inside the dock manager,
 * then loads its recent history into it. The method creates a ChartContext2 and a ChartPanel,
 * shows a DocumentContent whose content is a two-column grid, and wires panel and context handlers
 * for sizing, splitting, activation and mouse events. For outer-market labels it adds toggle
 * buttons whose state objects hold the same panel and context. It updates the per-label favourite
 * record, then requests minute and day history and draws from what the local caches already hold.
 * Any exception along the way is logged and swallowed, and whatever was built before it stays in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using AvalonDock;

using ZendeVo;
using SolbeTix;
using ObservableClass;
using ObrivexQiHuoClass;
using SelvoLin;
using MyLovePingZhongClass;


namespace LordaZa
{
    public partial class Window1 : CustomWindow,
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback
    {
        // Texts of the intraday page (status-bar messages, title separator, button captions): no source, empty.
        const string YangYinCaiYongBanHuanHao = "", keHuDuanShiJian08 = "", keHuDuanShiJian09 = "", XianYinCaiYongBanHan94 = "";
        const string KeHuDuanBan63 = "", KeHuDuanBan27 = "", KeHuDuanBan26 = "", KeHuDuanBan36 = "", KeHuDuanBan22 = "";

        /// <summary>
        /// Opens the intraday page for one label. The steps run in a set order: the document is
        /// shown before its content is assigned and before its handlers are attached, and the
        /// history draw runs last, after the grid and canvas parent exist. Calling it again for the
        /// same label reuses the canvas parent grid kept in gridForCanvansParent and raises the
        /// favourite counters instead of creating a new favourite record.
        /// </summary>
        public void JqbCreateFenShiTuAndBuju(int label)
        {
            // The context carries the label and the owning window. It is passed to the panel and
            // to each toggle state, so their handlers can reach this window.
            ChartContext2 context = new ChartContext2();
            context.label = label;
            context.Owner = this;
            try
            {
                #region 创建相关的分时图对象
                #region 相关定义
                ChartPanel panel = new ChartPanel();
                panel.PinZhongSource = context;
                // labelForTuXing is the key for the per-chart dictionaries used below
                // (gridForCanvansParent, jqbPanKouShiDangBoolDictForWaiPan,
                // jqbWaiPanTuXingShiQuJiaoYiSuo). The instrument label keys the favourite and
                // history calls instead.
                panel.labelForTuXing = JqbGetLabelForTuXing(label);
                panel.gridForFenShiCode = new Grid();
                #endregion

                string docOwnerLab = YangYinCaiYongBanHuanHao + Convert.ToString(panel.labelForTuXing);
                // The autocomplete box records the active document name here and again after the
                // handlers are attached, both times from this same title.
                this.autoCompleteBox1.documentNameActive = docOwnerLab;
                string sssssssss = JqbGetCodeFromLabel(label);

                #region 创建相关元素
                //创建分时图文档
                panel.docContentTmp = new DocumentContent();
                panel.docContentTmp.Title = docOwnerLab;
                panel.docContentTmp.ToolTip = string.Concat(sssssssss, YangYinCaiYongBanHuanHao, JqbGetNameFromLabelForAllPinZhong(label), "");
                panel.docContentTmp.FloatingWindowSize = new System.Windows.Size(500d, 500d);

                //打开或新建此文档
                panel.docContentTmp.Show(jqbDockManager);
                // The document is shown in the dock manager, activated and focused before its
                // Content is set, so the grid goes into an already-open document.
                panel.docContentTmp.Activate();
                panel.docContentTmp.Focus();
                panel.docContentTmp.Content = panel.gridForFenShiCode;

                // On the first visit for a label this creates the favourite record, with both
                // timestamps set to now and a count of 1, and adds the label to the favourites
                // series list. It also builds the intraday picture and the trade history. A repeat
                // visit only refreshes the message time and increments the count, so a third open
                // leaves hutongDuoShaoCi at 3.
                if (!myLovePingZhongDict.ContainsKey(label))
                {
                    statusBarLabelForDongTaiZiXun.Content = keHuDuanShiJian08 + label + YangYinCaiYongBanHuanHao + sssssssss + keHuDuanShiJian09 + DateTime.Now;
                    myLovePingZhongDict[label] = new MyLovePingZhong();
                    myLovePingZhongDict[label].hutongTime = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
                    myLovePingZhongDict[label].hutongMessageTime = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
                    myLovePingZhongDict[label].hutongDuoShaoCi = 1;
                    obrivexBanKuaiFeiLeiDictClient[JqbStr.myLovePingZhongSeriesName].Add(label);
                    CreateFenShiPic(label);
                    CreateHistoryChengJiao(label);
                }
                else
                {
                    statusBarLabelForDongTaiZiXun.Content = keHuDuanShiJian08 + label + YangYinCaiYongBanHuanHao + sssssssss + YangYinCaiYongBanHuanHao + DateTime.Now;
                    myLovePingZhongDict[label].hutongMessageTime = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
                    myLovePingZhongDict[label].hutongDuoShaoCi += 1;
                }
                // The order-book picture is created on every call, first visit or not.
                CreatePanKouPic(label, panel.labelForTuXing);

                // A ColumnDefinition defaults to star width, so column 0 takes the remaining
                // space. Column 1 is capped at obrivexGridHeigh400 and starts at the saved
                // GridBorderMargin, which GridLengthConverter turns into a pixel GridLength.
                panel.gridForFenShiCode.ColumnDefinitions.Add(new ColumnDefinition());
                panel.columnDefinition2 = new ColumnDefinition();
                panel.columnDefinition2.MaxWidth = obrivexGridHeigh400;
                GridLengthConverter gridLengthConverter = new GridLengthConverter();
                GridLength gridLength = (GridLength)gridLengthConverter.ConvertFrom(obrivexClientStatusSaveHelp1[KeyFuOne].GridBorderMargin);
                panel.columnDefinition2.Width = gridLength;
                panel.gridForFenShiCode.ColumnDefinitions.Add(panel.columnDefinition2);

                Grid gridForFenShiLeft = new Grid();
                // The left grid holds the chart canvas parent and the overlay buttons.
                gridForFenShiLeft.Background = obrivexBrushForTuXinWaiKuang;
                Grid.SetColumn(gridForFenShiLeft, 0);
                panel.gridForFenShiCode.Children.Add(gridForFenShiLeft);

                //拆分柱子
                panel.gridSplitterForFenShi = new GridSplitter();
                // The splitter is given no column and so sits in column 0. With ShowsPreview
                // false, the columns resize live while dragging, and DragCompleted below triggers
                // the redraw.
                panel.gridSplitterForFenShi.Background = obrivexBrushForGridSpliteChuiZhi;
                panel.gridSplitterForFenShi.Width = obrivexWideForGridSpliteChuiZhi;
                panel.gridSplitterForFenShi.ShowsPreview = false;
                panel.gridSplitterForFenShi.MouseEnter += new MouseEventHandler(panel.OnTuXingMouseEnter);
                panel.gridSplitterForFenShi.MouseLeave += new MouseEventHandler(panel.OnTuXingMouseLeave);
                panel.gridForFenShiCode.Children.Add(panel.gridSplitterForFenShi);

                //分时图右边容纳副图区
                panel.gridForFenShiRight = new Grid();
                // The right grid holds the quote side panel built by
                // JqbRightPanKouXinXiCreateForQihuoWaiPan.
                panel.gridForFenShiRight.Background = obrivexBrushForMingXiBackground;
                Grid.SetColumn(panel.gridForFenShiRight, 1);

                panel.gridForFenShiCode.Children.Add(panel.gridForFenShiRight);

                //当尺寸变动时触发处理流程，也是用于程序启动时初始化分时图的尺寸
                panel.gridForFenShiRight.SizeChanged += new SizeChangedEventHandler(panel.OnColumnSizeChanged);

                //分时图区域
                if (!gridForCanvansParent.ContainsKey(panel.labelForTuXing))
                {
                    // The canvas parent grid and its mouse handlers are created only once per
                    // chart label. Later calls place the existing grid into the new left grid.
                    gridForCanvansParent.Add(panel.labelForTuXing, new Grid());
                    MakeLabelForFenShiTuAboutMouseEvents(panel.labelForTuXing);
                    gridForCanvansParent[panel.labelForTuXing].Background = obrivexBrushForMingXiBackground;
                }
                gridForFenShiLeft.Children.Add(gridForCanvansParent[panel.labelForTuXing]);

                //小圆圈
                CreateXiaoYuanQuan();

                // A grid created in this call has had no layout pass yet, so its ActualWidth is 0
                // and this test fails on a fresh page. When the width is measured and below
                // jqbGridWidth600, and the saved right width exceeds jqbGridLength60, the right
                // column is narrowed to jqbGridLength60.
                if (gridForFenShiLeft.ActualWidth > 0.0001f && gridForFenShiLeft.ActualWidth < jqbGridWidth600
                    && obrivexClientStatusSaveHelp1[KeyFuOne].GridBorderMargin > jqbGridLength60
                    )
                {
                    gridLength = (GridLength)gridLengthConverter.ConvertFrom(jqbGridLength60);
                    panel.columnDefinition2.Width = gridLength;
                }

                // These calls fill the right-side quote panel, refresh the favourites and sector
                // data, and initialise the sub-charts for this document.
                JqbRightPanKouXinXiCreateForQihuoWaiPan(label, panel.labelForTuXing, panel.gridForFenShiRight);
                ObrivexMyLoveBanKuaiAndDictSer();
                InitFenShiFuTu(panel.docContentTmp, label, panel.labelForTuXing, true);

                // LayoutUpdated fires after every layout pass, not only once, so OnTuXingLoaded
                // can run many times.
                panel.docContentTmp.LayoutUpdated += new EventHandler(panel.OnTuXingLoaded);
                this.autoCompleteBox1.documentNameActive = panel.docContentTmp.Title;
                panel.docContentTmp.IsActiveContentChanged += new EventHandler(panel.OnTuXingActivated);

                // Mouse leave is handled by the context rather than the panel, unlike the other
                // document handlers.
                panel.docContentTmp.MouseLeave += new MouseEventHandler(context.OnDocContentMouseLeave);
                panel.gridForFenShiCode.SizeChanged += new SizeChangedEventHandler(panel.OnGridSizeChanged);

                //拆分柱移动完成后，重画分时图
                panel.gridSplitterForFenShi.DragCompleted += new DragCompletedEventHandler(panel.OnSplitterDragCompleted);

                {
                    // The left grid defines no rows, so WPF places every control set to row 1 in
                    // its single row. The buttons overlay the chart: restore at top right, the
                    // ShiDang toggle at bottom right, the ShiQu toggle at bottom left.
                    Button buttonForExit = new Button();
                    buttonForExit.MaxWidth = 95d;
                    buttonForExit.Content = KeHuDuanBan63;
                    gridForFenShiLeft.Children.Add(buttonForExit);
                    Grid.SetRow(buttonForExit, 1);

                    buttonForExit.Width = 40d;
                    buttonForExit.Height = 23d;
                    buttonForExit.VerticalAlignment = VerticalAlignment.Top;
                    buttonForExit.HorizontalAlignment = HorizontalAlignment.Right;

                    buttonForExit.Click += new RoutedEventHandler(panel.OnColumnWidthRestore);

                    // Only outer-market instruments get the ShiDang toggle. Its caption comes from
                    // the current flag for this chart label.
                    if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsWaiPanPinZhongBool(label))
                    {
                        ShiDangState shiDang = new ShiDangState();
                        shiDang.TuXingPanel = panel;
                        shiDang.PinZhongSource = context;
                        shiDang.buttonForShiDang = new Button();
                        {
                            #region
                            shiDang.buttonForShiDang.MaxWidth = 95d;
                            // The flag dictionary is read by chart label, so it needs an entry for
                            // labelForTuXing before this page opens.
                            if (jqbPanKouShiDangBoolDictForWaiPan[panel.labelForTuXing] == false)
                                shiDang.buttonForShiDang.Content = KeHuDuanBan27;
                            else
                                shiDang.buttonForShiDang.Content = KeHuDuanBan26;
                            gridForFenShiLeft.Children.Add(shiDang.buttonForShiDang);
                            Grid.SetRow(shiDang.buttonForShiDang, 1);

                            shiDang.buttonForShiDang.Width = 40d;
                            shiDang.buttonForShiDang.Height = 23d;
                            shiDang.buttonForShiDang.VerticalAlignment = VerticalAlignment.Bottom;
                            shiDang.buttonForShiDang.HorizontalAlignment = HorizontalAlignment.Right;

                            shiDang.buttonForShiDang.Click += new RoutedEventHandler(shiDang.OnShiDangButtonClick);

                            // Outer futures instruments also get the ShiQu toggle, which keeps a
                            // reference to the ShiDang state. While the flag is false, its caption
                            // is the exchange name of the instrument.
                            if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsWaiPanQiHuoPinZhongBool(label))
                            {
                                ShiQuState shiQu = new ShiQuState();
                                shiQu.ShiDangToggle = shiDang;
                                shiQu.TuXingPanel = panel;
                                shiQu.PinZhongSource = context;
                                shiQu.buttonForShiQu = new Button();
                                shiQu.buttonForShiQu.MaxWidth = 95d;
                                if (jqbWaiPanTuXingShiQuJiaoYiSuo[panel.labelForTuXing] == false)
                                    shiQu.buttonForShiQu.Content = ObrivexGetTreeViewLabelAndName(label).ExChange;
                                else
                                    shiQu.buttonForShiQu.Content = KeHuDuanBan36;
                                gridForFenShiLeft.Children.Add(shiQu.buttonForShiQu);
                                Grid.SetRow(shiQu.buttonForShiQu, 1);

                                shiQu.buttonForShiQu.Width = 40d;
                                shiQu.buttonForShiQu.Height = 23d;
                                shiQu.buttonForShiQu.VerticalAlignment = VerticalAlignment.Bottom;
                                shiQu.buttonForShiQu.HorizontalAlignment = HorizontalAlignment.Left;

                                shiQu.buttonForShiQu.Click += new RoutedEventHandler(shiQu.OnShiQuButtonClick);
                            }
                            #endregion
                        }
                    }
                }

                SetFenShiTuStatusBarMsg(panel.labelForTuXing);
                // This branch runs for outer-market labels when subIbBool is false. It retitles
                // the document, requests ticks, sets the refresh interval, resizes the sub-charts
                // and appends to the status text. Because the title changes here, it no longer
                // matches the name given to the autocomplete box.
                if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsWaiPanPinZhongBool(label) && !subIbBool)
                {
                    panel.docContentTmp.Title = string.Concat(KeHuDuanBan22, JqbGetNameFromLabelForAllPinZhong(label));
                    RequestTick(panel.labelForTuXing);

                    Zhudongtuiqianshuaxinshijiangedu(panel.labelForTuXing, false);
                    ChangeFenshiFuTuToResizeTo(panel.docContentTmp, label, panel.labelForTuXing, true);
                    statusBarLabelForDongTaiZiXun.Content = statusBarLabelForDongTaiZiXun.Content + XianYinCaiYongBanHan94;
                }
                if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsWaiPanPinZhongBool(label))
                {
                    // The asynchronous load runs for every outer-market label, whatever subIbBool
                    // holds.
                    LoadDataAsyn1(label);
                }

                #endregion
                #endregion


                #region 获得最近交易日的行情数据
                // Minute history from the latest minute start up to today's start is filled into
                // the list passed in the minute slot; the other slots stay null because this
                // request asks for one kind of data only. Today's start is set here (nothing else
                // sets it).
                // The days of minute bars not yet cached, and the day bars, are asked of the
                // history service; its replies fill the caches read below (Window1.FuturesHistoryReplies, Window1.HistoryDataReceive).
                foreach (DateTime day in RequestMinuteOneForMulDayHelp.RequestDateTimeListGet(jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday, label))
                    QingQiuDataMethodMul(label, panel.labelForTuXing, day, TimeZhouQiChangLiang.TableMinute);
                // Day bars are requested starting at timeOfDayOneMaxStart, the same start the
                // day-cache reads below use.
                QingQiuDataMethodMul(label, panel.labelForTuXing, timeOfDayOneMaxStart, TimeZhouQiChangLiang.TableDay);
                jqbTimeTodayStart = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Today);
                List<ObrivexHistory> jqbHistoryListMinute = new List<ObrivexHistory>();
                ZhongYaoYuanData(label, timeOfMinuteOneMaxStart, jqbTimeTodayStart, jqbHistoryListMinute, null, null);
                // The minute chart is drawn only when the cache already held bars. Bars that
                // arrive later come through the reply handlers instead.
                if (jqbHistoryListMinute.Count > 0)
                {
                    CreateFenShiTuByMinuteOne(this, label, jqbHistoryListMinute);
                }
                // Instruments with stock-style trading days load day bars through the day slot;
                // the rest load futures day records through the last slot. In both cases the draw
                // call receives the list, even when it is empty.
                if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsGuPiaoPinZhongBool(label))
                {
                    List<ObrivexHistory> jqbHistoryListDay = new List<ObrivexHistory>();
                    ZhongYaoYuanData(label, timeOfDayOneMaxStart, jqbTimeTodayStart, null, jqbHistoryListDay, null);
                    CreateFenShiTuByDayOne(label, jqbHistoryListDay);
                }
                else
                {
                    List<ObrivexQiHuoDayClass> oneJqbQiList = new List<ObrivexQiHuoDayClass>();
                    ZhongYaoYuanData(label, timeOfDayOneMaxStart, jqbTimeTodayStart, null, null, oneJqbQiList);
                    CreateFenShiTuByQiHuoDayOne(label, oneJqbQiList);
                }

                #endregion
            }
            catch (Exception ex0)
            {
                // The full exception text is logged, and the method returns without rethrowing.
                CJqbErrorLog.SaveErrorLog(ex0.ToString());
            }
        }
    }
}
