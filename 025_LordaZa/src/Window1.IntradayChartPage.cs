// The intraday page of the quote tree's "show chart" item (Window1.IntradayChartCreate JqbCreateFenShiTuAndBuju) and of its
// ChartPanel handlers (Window1.IntradayPageHandlers): the label's stores, the page's two canvases (price above, volume
// below: canvansList index 0 and 1, as the other chart code reads them) drawn from the minute bars the
// window holds, the page's refresh timer and the foreign-market requests. Written from the callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using AvalonDock;
using SolbeTix;
using ObrivexQiHuoClass;

namespace LordaZa
{
    public partial class Window1
    {
        // The open intraday pages' refresh timers and last-price circles, by chart label.
        private readonly Dictionary<string, DispatcherTimer> fenShiShuaXinTimerDict = new Dictionary<string, DispatcherTimer>();
        private readonly Dictionary<string, Ellipse> xiaoYuanQuanDict = new Dictionary<string, Ellipse>();

        internal sealed partial class ChartContext2
        {
            public void OnDocContentMouseLeave(object sender, MouseEventArgs e)
            {
                // Leaving the page shows its instrument again in the status bar.
                this.Owner.statusBarLabelForDongTaiZiXun.Content = Window1.JqbGetCodeFromLabel(this.label) + " " + Window1.JqbGetNameFromLabelForAllPinZhong(this.label) + " " + DateTime.Now;
            }
        }

        /// <summary>The label's minute stores (today's bars and the days before), made once.</summary>
        private void CreateFenShiPic(int label)
        {
            if (!jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.ContainsKey(label))
            {
                jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.Add(label, new List<ObrivexHistory>());
            }
            if (!jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.ContainsKey(label))
            {
                jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.Add(label, new List<ObrivexHistory>());
            }
        }

        /// <summary>The label's day stores (stock day bars or futures day records), made once.</summary>
        private void CreateHistoryChengJiao(int label)
        {
            if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsGuPiaoPinZhongBool(label))
            {
                if (!jqbHistoryDayOneDictForGuPiao.ContainsKey(label))
                {
                    jqbHistoryDayOneDictForGuPiao.Add(label, new Dictionary<uint, ObrivexHistory>());
                }
            }
            else if (!jqbHistoryDayOneDictForQihuo.ContainsKey(label))
            {
                jqbHistoryDayOneDictForQihuo.Add(label, new Dictionary<uint, ObrivexQiHuoDayClass>());
            }
        }

        /// <summary>The page's quote-panel state: the foreign-market toggles start off, the unit width unset, no panel rows yet.</summary>
        private void CreatePanKouPic(int label, string labelForTuXing)
        {
            rowDefStatueDictOfListHelp[labelForTuXing] = new List<string>();
            if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsWaiPanPinZhongBool(label))
            {
                jqbPanKouShiDangBoolDictForWaiPan[labelForTuXing] = false;
                jqbWaiPanTuXingShiQuJiaoYiSuo[labelForTuXing] = false;
            }
            jqbFenShiDanYuanWidthDict[labelForTuXing] = 0;
        }

        /// <summary>The page's price and volume canvases in its chart grid, with the column hover, key and drawing-tool handlers.</summary>
        private void MakeLabelForFenShiTuAboutMouseEvents(string labelForTuXing)
        {
            canvansList[labelForTuXing] = new List<Canvas>();
            rowDefList[labelForTuXing] = new List<RowDefinition>();
            JqbAddRowDefAndCanvansForTuXing(labelForTuXing, 2);
            rowDefList[labelForTuXing][0].Height = new GridLength(3, GridUnitType.Star);
            JqbMouseEventForHuiTu(labelForTuXing);
            JqbTuXinMarginSetForToFenShi(labelForTuXing);
        }

        /// <summary>
        /// Adds num rows below the chart's rows (the page's two, or an indicator row of the canvas menu through
        /// Holders.JqbAddRowDefAndCanvansForTuXing), each a row of its chart grid with a canvas that gets the page's column
        /// hover and key handlers, kept in rowDefList and canvansList.
        /// </summary>
        internal void JqbAddRowDefAndCanvansForTuXing(string labelForTuXing, int num)
        {
            Grid parent = gridForCanvansParent[labelForTuXing];
            FocusContext focus = new FocusContext { Owner = this, labelForTuXing = labelForTuXing };
            ChartContext2 pinZhong = new ChartContext2 { Owner = this, label = JqbGetLabelFromLabelTuXing(labelForTuXing) };
            for (int i = canvansList[labelForTuXing].Count, end = i + num; i < end; i++)
            {
                RowDefinition rowDef = new RowDefinition { Height = new GridLength(1, GridUnitType.Star) };
                parent.RowDefinitions.Add(rowDef);
                rowDefList[labelForTuXing].Add(rowDef);
                Canvas canvas = new Canvas();
                canvas.Background = jqbBrushForCanvasBackGround;
                Grid.SetRow(canvas, i);
                parent.Children.Add(canvas);
                canvansList[labelForTuXing].Add(canvas);
                HoverHandlerContext hover = new HoverHandlerContext { QuJianContext = focus, index = i };
                canvas.MouseEnter += hover.OnQuJianMouseEnter;
                canvas.MouseLeave += hover.OnQuJianMouseLeave;
                canvas.MouseEnter += pinZhong.fenShiCanva_MouseEnter;
                canvas.KeyDown += canvansList_KeyDown;
            }
        }

        /// <summary>The circle on the last price of the page being built (the active document's chart label).</summary>
        private void CreateXiaoYuanQuan()
        {
            xiaoYuanQuanDict[this.autoCompleteBox1.documentNameActive] = new Ellipse { Width = 6, Height = 6, Fill = jqbBrushForFenShiPriceLine };
        }

        /// <summary>
        /// The page is drawn when its canvases change size and every few seconds from the held bars;
        /// closing the document stops that and drops the page's canvases.
        /// </summary>
        internal void InitFenShiFuTu(DocumentContent docContent, int label, string labelForTuXing, bool reDrawBool)
        {
            // A period chart switched to its intraday page is no longer a period chart.
            kDanYuanWidthDict.Remove(labelForTuXing);
            canvansList[labelForTuXing][0].SizeChanged += (sender, e) =>
            {
                if (!kDanYuanWidthDict.ContainsKey(labelForTuXing))
                {
                    ChangeFenshiFuTuToResizeTo(docContent, label, labelForTuXing, true);
                }
            };
            docContent.Closed += (sender, e) =>
            {
                Zhudongtuiqianshuaxinshijiangedu(labelForTuXing, true);
                canvansList.Remove(labelForTuXing);
                gridForCanvansParent.Remove(labelForTuXing);
                xiaoYuanQuanDict.Remove(labelForTuXing);
            };
            Zhudongtuiqianshuaxinshijiangedu(labelForTuXing, false);
            if (reDrawBool)
            {
                ChangeFenshiFuTuToResizeTo(docContent, label, labelForTuXing, true);
            }
        }

        /// <summary>Starts (once) or stops the page's refresh: its bars are read again from the stores and drawn.</summary>
        private void Zhudongtuiqianshuaxinshijiangedu(string labelForTuXing, bool tingZhiBool)
        {
            DispatcherTimer timer;
            if (tingZhiBool)
            {
                if (fenShiShuaXinTimerDict.TryGetValue(labelForTuXing, out timer))
                {
                    timer.Stop();
                    fenShiShuaXinTimerDict.Remove(labelForTuXing);
                }
                return;
            }
            if (fenShiShuaXinTimerDict.ContainsKey(labelForTuXing))
            {
                return;
            }
            int label = JqbGetLabelFromLabelTuXing(labelForTuXing);
            timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };
            timer.Tick += (sender, e) =>
            {
                try
                {
                    List<ObrivexHistory> beforToday;
                    jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.TryGetValue(label, out beforToday);
                    CreateFenShiTuByMinuteOne(this, label, beforToday ?? new List<ObrivexHistory>());
                }
                catch (Exception ex)
                {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());
                }
            };
            fenShiShuaXinTimerDict.Add(labelForTuXing, timer);
            timer.Start();
        }

        /// <summary>
        /// The shown bars of every open page of the label: today's minute bars, or the last day of the
        /// given earlier bars while today has none; each page is drawn again.
        /// </summary>
        private static void CreateFenShiTuByMinuteOne(Window1 window, int label, List<ObrivexHistory> jqbHistoryList)
        {
            List<ObrivexHistory> today;
            List<ObrivexHistory> shown;
            if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.TryGetValue(label, out today) && today.Count > 0)
            {
                shown = today.ToList();
            }
            else if (jqbHistoryList.Count > 0)
            {
                DateTime lastDay = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(jqbHistoryList.Last().mtime).Date;
                shown = jqbHistoryList.Where(h => ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(h.mtime).Date == lastDay).ToList();
            }
            else
            {
                return;
            }
            foreach (string labelForTuXing in window.canvansList.Keys.ToList())
            {
                if (window.JqbGetLabelFromLabelTuXing(labelForTuXing) == label)
                {
                    window.jqbHistoryDateOfShowForFenShiDict[labelForTuXing] = shown;
                    window.ChangeFenshiFuTuToResizeTo(null, label, labelForTuXing, false);
                }
            }
        }

        /// <summary>The reference price (last earlier day's close) of every open page of the label.</summary>
        private void CreateFenShiTuByDayOne(int label, List<ObrivexHistory> jqbHistoryListDay)
        {
            if (jqbHistoryListDay.Count == 0)
            {
                return;
            }
            foreach (string labelForTuXing in canvansList.Keys.ToList())
            {
                if (JqbGetLabelFromLabelTuXing(labelForTuXing) == label)
                {
                    // [0] the shown range (set by the drawing), [1] the reference price.
                    obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[labelForTuXing] = new List<float> { 0, jqbHistoryListDay.Last().mfClose };
                    ChangeFenshiFuTuToResizeTo(null, label, labelForTuXing, false);
                }
            }
        }

        private void CreateFenShiTuByQiHuoDayOne(int label, List<ObrivexQiHuoDayClass> oneJqbQiList)
        {
            CreateFenShiTuByDayOne(label, LorvaRia.QiHuoCopier.ObrivexQihuoDayListToHistoryList(oneJqbQiList));
        }

        /// <summary>
        /// The held bars of the label from start up to (not including) end, in time order: the minute
        /// bars before today, the stock day bars or the futures day records, into the list given.
        /// </summary>
        private void ZhongYaoYuanData(int label, DateTime start, uint end, List<ObrivexHistory> jqbHistoryListMinute, List<ObrivexHistory> jqbHistoryListDay, List<ObrivexQiHuoDayClass> oneJqbQiList)
        {
            uint startTime = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(start);
            List<ObrivexHistory> minute;
            Dictionary<uint, ObrivexHistory> day;
            Dictionary<uint, ObrivexQiHuoDayClass> qiHuoDay;
            if (jqbHistoryListMinute != null && jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.TryGetValue(label, out minute))
            {
                jqbHistoryListMinute.AddRange(minute.Where(h => h.mtime >= startTime && h.mtime < end).OrderBy(h => h.mtime));
            }
            if (jqbHistoryListDay != null && jqbHistoryDayOneDictForGuPiao.TryGetValue(label, out day))
            {
                jqbHistoryListDay.AddRange(day.Values.Where(h => h.mtime >= startTime && h.mtime < end).OrderBy(h => h.mtime));
            }
            if (oneJqbQiList != null && jqbHistoryDayOneDictForQihuo.TryGetValue(label, out qiHuoDay))
            {
                oneJqbQiList.AddRange(qiHuoDay.Values.Where(h => h.mtime >= startTime && h.mtime < end).OrderBy(h => h.mtime));
            }
        }

        /// <summary>The unit width of the page: its price canvas over the slots of a session (at least 240 minutes).</summary>
        internal void obrivexSaveFenShiDanYuanWidth(string labelForTuXing)
        {
            List<ObrivexHistory> shown;
            jqbHistoryDateOfShowForFenShiDict.TryGetValue(labelForTuXing, out shown);
            jqbFenShiDanYuanWidthDict[labelForTuXing] = canvansList[labelForTuXing][0].ActualWidth / Math.Max(240, shown == null ? 0 : shown.Count);
        }

        /// <summary>After a layout pass: the first one that gives the page a size draws it.</summary>
        internal void obrivexTuXingDocumentLoaded(string labelForTuXing, DocumentContent docContent)
        {
            if (canvansList.ContainsKey(labelForTuXing) && jqbFenShiDanYuanWidthDict[labelForTuXing] < 0.0001 && canvansList[labelForTuXing][0].ActualWidth > 0)
            {
                ChangeFenshiFuTuToResizeTo(docContent, JqbGetLabelFromLabelTuXing(labelForTuXing), labelForTuXing, true);
            }
        }

        // A document of the window's dock titled by a chart label: an intraday page while it has no K-line unit width, else a period chart.
        internal static bool obrivexIsFenShiDocument(DocumentContent docContent)
        {
            Window1 window = Window.GetWindow(docContent.DockingManager) as Window1;
            return window != null && window.jqbFenShiDanYuanWidthDict.ContainsKey(docContent.Title) && !window.kDanYuanWidthDict.ContainsKey(docContent.Title);
        }

        internal static bool obrivexIsKDocument(DocumentContent docContent)
        {
            Window1 window = Window.GetWindow(docContent.DockingManager) as Window1;
            return window != null && window.kDanYuanWidthDict.ContainsKey(docContent.Title);
        }

        // The column hover handlers last left a canvas of a page of this label.
        internal static bool obrivexIsFocusIndexOfQuJian(int label)
        {
            return jqblabelForTuXingMouseLeave.Length > 0 && Convert.ToInt32(jqblabelForTuXingMouseLeave) / 1000 == label;
        }

        /// <summary>The page's instrument, its shown minute bars and the time in the status bar.</summary>
        private void SetFenShiTuStatusBarMsg(string labelForTuXing)
        {
            int label = JqbGetLabelFromLabelTuXing(labelForTuXing);
            List<ObrivexHistory> shown;
            jqbHistoryDateOfShowForFenShiDict.TryGetValue(labelForTuXing, out shown);
            statusBarLabelForDongTaiZiXun.Content = JqbGetCodeFromLabel(label) + " " + JqbGetNameFromLabelForAllPinZhong(label) + " " + (shown == null ? 0 : shown.Count) + " " + DateTime.Now;
        }

        /// <summary>Asks the IB gateway for the foreign instrument's quotes directly.</summary>
        private void RequestTick(string labelForTuXing)
        {
            int label = JqbGetLabelFromLabelTuXing(labelForTuXing);
            this.Tws1.reqMktData(label, JqbGetIContract(label, ObrivexGetLeiXinForWaiPan(label)), "", false);
        }

        /// <summary>Subscribes the foreign instrument's quotes and bars on the IB channel (Window1.KeyHandlersAndIbSubscriptions), after the page is shown.</summary>
        private void LoadDataAsyn1(int label)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => JqbWaiPanRealDataSubedMul(label)));
        }

        /// <summary>
        /// Draws the page at its canvases' size: the price line, the average price line, the reference
        /// line, the volume bars, the high/low/last texts and the last-price circle.
        /// </summary>
        private void ChangeFenshiFuTuToResizeTo(DocumentContent docContent, int label, string labelForTuXing, bool saveWidthBool)
        {
            if (!canvansList.ContainsKey(labelForTuXing))
            {
                return;
            }
            if (saveWidthBool)
            {
                obrivexSaveFenShiDanYuanWidth(labelForTuXing);
            }
            Canvas priceCanvas = canvansList[labelForTuXing][0];
            Canvas volCanvas = canvansList[labelForTuXing][1];
            priceCanvas.Children.Clear();
            volCanvas.Children.Clear();
            List<ObrivexHistory> shown;
            if (!jqbHistoryDateOfShowForFenShiDict.TryGetValue(labelForTuXing, out shown) || shown.Count == 0)
            {
                return;
            }
            double danYuan = priceCanvas.ActualWidth / Math.Max(240, shown.Count);
            jqbFenShiDanYuanWidthDict[labelForTuXing] = danYuan;
            List<float> canKao;
            obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp.TryGetValue(labelForTuXing, out canKao);
            float high = shown.Max(h => h.mfHigh);
            float low = shown.Min(h => h.mfLow);
            if (canKao != null)
            {
                high = Math.Max(high, canKao[1]);
                low = Math.Min(low, canKao[1]);
                canKao[0] = high - low;
            }
            float fanWei = Math.Max(high - low, jqbYunXuWuCha);
            double height = priceCanvas.ActualHeight;
            Func<float, double> yOf = price => (high - price) / fanWei * height;

            Polyline priceLine = new Polyline { Stroke = jqbBrushForFenShiPriceLine, StrokeThickness = jqbStrokeThincknessForQuXian };
            Polyline avlLine = new Polyline { Stroke = jqbBrushForFenShiAvl, StrokeThickness = jqbStrokeThincknessForQuXian };
            float maxVol = Math.Max(shown.Max(h => h.mfVolume), 1);
            double amount = 0, volume = 0;
            for (int i = 0; i < shown.Count; i++)
            {
                double x = (i + 0.5) * danYuan;
                priceLine.Points.Add(new Point(x, yOf(shown[i].mfClose)));
                amount += shown[i].mfClose * shown[i].mfVolume;
                volume += shown[i].mfVolume;
                avlLine.Points.Add(new Point(x, yOf(volume > 0 ? (float)(amount / volume) : shown[i].mfClose)));
                volCanvas.Children.Add(new Line { X1 = x, X2 = x, Y1 = volCanvas.ActualHeight, Y2 = volCanvas.ActualHeight * (1 - shown[i].mfVolume / maxVol), Stroke = jqbBrushForZuoBiaoLine, StrokeThickness = obrivexStrokeThincknessForFenShiVol });
            }
            priceCanvas.Children.Add(priceLine);
            priceCanvas.Children.Add(avlLine);
            if (canKao != null)
            {
                priceCanvas.Children.Add(new Line { X1 = 0, X2 = priceCanvas.ActualWidth, Y1 = yOf(canKao[1]), Y2 = yOf(canKao[1]), Stroke = jqbBrushForZuoBiaoLine, StrokeDashArray = jqbStrokeDashArray });
            }
            AddFenShiText(priceCanvas, high.ToString(), 0);
            AddFenShiText(priceCanvas, low.ToString(), height - 16);
            AddFenShiText(volCanvas, maxVol.ToString(), 0);
            Ellipse yuanQuan;
            if (xiaoYuanQuanDict.TryGetValue(labelForTuXing, out yuanQuan))
            {
                Canvas.SetLeft(yuanQuan, priceLine.Points.Last().X - yuanQuan.Width / 2);
                Canvas.SetTop(yuanQuan, priceLine.Points.Last().Y - yuanQuan.Height / 2);
                priceCanvas.Children.Add(yuanQuan);
            }
        }

        private void AddFenShiText(Canvas canvas, string text, double top)
        {
            TextBlock textBlock = new TextBlock { Text = text, Foreground = jqbBrushForZuoBiaoText };
            Canvas.SetLeft(textBlock, 2);
            Canvas.SetTop(textBlock, top);
            canvas.Children.Add(textBlock);
        }
    }
}
