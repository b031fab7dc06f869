// The period (K-line) chart of a chart page, the counterpart of the intraday page's InitFenShiFuTu
// (Window1.IntradayChartPage.cs): every period button, the switch to the period chart, paging and the quote
// batch's rebuild end in it (Holders.InitZhouQiTu). The label's bars in the chart's period come
// from the stores the window fills, the visible slice goes into jqbHistoryDateOfShowForRectsDateDict
// as Window1.PeriodChartData.OtherVersion slices it, and the first commit's period code draws them with the plug-ins' output
// (Window1.CandleChartDraw, Window1.StreamGeometryDrawing candles, Window1.ChartTimeAxis, Window1.ChartGridLines axis and grid, Window1.ChartPagingAndPluginDraw to Window1.IndicatorLineData curves, lines, bars, points and
// texts). Written from the callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Shapes;
using AvalonDock;
using SolbeTix;
using ObrivexQiHuoClass;
using ObservableClass;

namespace LordaZa
{
    public partial class Window1
    {
        /// <summary>
        /// Draws the chart as its period chart. The first call for a chart makes it one: its stores
        /// and periods start at the window's defaults, the intraday refresh stops and the chart is
        /// drawn again when its canvases change size; closing its document drops it. reDrawBool asks,
        /// as the intraday draw's saveWidthBool, for the unit width to be measured again.
        /// </summary>
        internal void InitZhouQiTu(ContentControl docContent, int label, string labelForTuXing, bool reDrawBool)
        {
            if (!canvansList.ContainsKey(labelForTuXing))
            {
                return;
            }
            try
            {
                if (!kDanYuanWidthDict.ContainsKey(labelForTuXing))
                {
                    CreateZhouQiTuPic(docContent, label, labelForTuXing);
                    reDrawBool = true;
                }
                ChangeZhouQiTuToResizeTo(label, labelForTuXing, reDrawBool);
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        private void CreateZhouQiTuPic(ContentControl docContent, int label, string labelForTuXing)
        {
            Zhudongtuiqianshuaxinshijiangedu(labelForTuXing, true);
            if (!jqbPeriodForNSecondDict.ContainsKey(labelForTuXing))
            {
                jqbPeriodForNSecondDict.Add(labelForTuXing, second15);
            }
            if (!obrivexPeriodforMinuteMulDict.ContainsKey(labelForTuXing))
            {
                obrivexPeriodforMinuteMulDict.Add(labelForTuXing, periodForMinuteMul);
            }
            if (!obrivexPeriodForDayMulDict.ContainsKey(labelForTuXing))
            {
                obrivexPeriodForDayMulDict.Add(labelForTuXing, periodForDayMul);
            }
            if (!kShowDanYuanNumDictHelp.ContainsKey(labelForTuXing))
            {
                kShowDanYuanNumDictHelp.Add(labelForTuXing, countForDanYuanNum);
            }
            if (!kShowLastWeiZiDictHelp.ContainsKey(labelForTuXing))
            {
                kShowLastWeiZiDictHelp.Add(labelForTuXing, 0);
            }
            // A chart that no period button has set yet shows the N-minute view (ZhouQiTuBars).
            if (!rowDefStatueDictOfListHelp.ContainsKey(labelForTuXing))
            {
                rowDefStatueDictOfListHelp[labelForTuXing] = new List<string>();
            }
            if (rowDefStatueDictOfListHelp[labelForTuXing].Count == 0)
            {
                rowDefStatueDictOfListHelp[labelForTuXing].Add(Holders.StringTable.GetConstant(79534));
            }
            jqbRectsDateDictOfObservableCollection[labelForTuXing] = new ObrivexLinesDataObservableCollection();
            jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing] = new ObrivexLinesDataObservableCollection();
            jqbRectsTuXinForZhouQiDictOfList[labelForTuXing] = new List<Line>();
            jqbLinesTuXinForZhouQiDictOfListForKHightLow[labelForTuXing] = new List<Line>();
            kDanYuanWidthDict[labelForTuXing] = 0;
            canvansList[labelForTuXing][0].SizeChanged += (sender, e) =>
            {
                if (kDanYuanWidthDict.ContainsKey(labelForTuXing))
                {
                    ChangeZhouQiTuToResizeTo(label, labelForTuXing, true);
                }
            };
            DocumentContent document = docContent as DocumentContent ?? ParentContrledChend(labelForTuXing) as DocumentContent;
            if (document != null)
            {
                document.Closed += (sender, e) =>
                {
                    kDanYuanWidthDict.Remove(labelForTuXing);
                    jqbRectsDateDictOfObservableCollection.Remove(labelForTuXing);
                };
            }
        }

        /// <summary>
        /// The chart's canvases cleared and drawn: the bars shown, the plug-ins of its rows run on
        /// them (row i's name is rowDefStatueDictOfListHelp[label][i + 1]), the main canvas's scale,
        /// grid, candles and time axis, the volume row (the second canvas while no plug-in has it) and
        /// each canvas's plug-in output.
        /// </summary>
        private void ChangeZhouQiTuToResizeTo(int label, string labelForTuXing, bool saveWidthBool)
        {
            List<Canvas> canvases;
            if (!canvansList.TryGetValue(labelForTuXing, out canvases) || canvases.Count == 0)
            {
                return;
            }
            int count = canvases.Count;
            List<string> rowStatus = rowDefStatueDictOfListHelp[labelForTuXing];
            while (rowStatus.Count < count + 1)
            {
                rowStatus.Add("");
            }
            if (saveWidthBool || kDanYuanWidthDict[labelForTuXing] < 0.0001)
            {
                kDanYuanWidthDict[labelForTuXing] = (canvases[0].ActualWidth - kRightLiuKong) / kShowDanYuanNumDictHelp[labelForTuXing];
            }
            foreach (Canvas canvas in canvases)
            {
                canvas.Children.Clear();
            }
            jqbRectsDateDictOfObservableCollection[labelForTuXing].Clear();
            jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing].Clear();
            jqbRectsTuXinForZhouQiDictOfList[labelForTuXing].Clear();
            jqbLinesTuXinForZhouQiDictOfListForKHightLow[labelForTuXing].Clear();
            kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing] = ZhouQiTuListPerCanvas<List<float>>(count);
            kDanYuanScanleYHeightDict[labelForTuXing] = Enumerable.Repeat(1f, count).ToList();
            jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing] = ZhouQiTuListPerCanvas<List<ObrivexLinesDataObservableCollection>>(count);
            obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing] = ZhouQiTuListPerCanvas<List<Line>>(count);
            jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing] = ZhouQiTuListPerCanvas<ObrivexLinesDataObservableCollection>(count);
            jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing] = ZhouQiTuListPerCanvas<List<Line>>(count);
            jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing] = ZhouQiTuListPerCanvas<ObrivexLinesDataObservableCollection>(count);
            jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing] = ZhouQiTuListPerCanvas<List<Line>>(count);
            jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing] = ZhouQiTuListPerCanvas<ObrivexLinesDataObservableCollection>(count);
            jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing] = ZhouQiTuListPerCanvas<List<Ellipse>>(count);
            jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing] = ZhouQiTuListPerCanvas<ObrivexEllipsesDateDateObservableCollection>(count);
            jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing] = ZhouQiTuListPerCanvas<List<TextBlock>>(count);
            jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing] = ZhouQiTuListPerCanvas<ObrivexPanKouLabelDateObservableCollection>(count);

            List<ObrivexHistory> bars = ZhouQiTuBars(label, labelForTuXing);
            int end = Math.Min(bars.Count, bars.Count + kShowLastWeiZiDictHelp[labelForTuXing]);
            int start = Math.Max(0, end - (kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu));
            jqbHistoryDateOfShowForRectsDateDict[labelForTuXing] = bars.GetRange(start, Math.Max(0, end - start));
            foreach (ObrivexHistory bar in jqbHistoryDateOfShowForRectsDateDict[labelForTuXing])
            {
                kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][0].Add(bar.mfHigh);
                kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][0].Add(bar.mfLow);
            }

            List<List<List<float>>> quXianList = ZhouQiTuListPerCanvas<List<List<float>>>(count);
            List<List<float>> chuiZhiXianList = ZhouQiTuListPerCanvas<List<float>>(count);
            List<List<float>> shuiPingXianList = ZhouQiTuListPerCanvas<List<float>>(count);
            List<List<float>> juXingList = ZhouQiTuListPerCanvas<List<float>>(count);
            List<List<float>> pointList = ZhouQiTuListPerCanvas<List<float>>(count);
            List<List<string>> textBlockListOut = ZhouQiTuListPerCanvas<List<string>>(count);
            List<string> debugStringOut = Enumerable.Repeat("", count).ToList();
            ObrivexNetDllAndMatlabEngAndZhiBiaoLoadForMultForYBiLiForInvoke(label, labelForTuXing, ref quXianList, ref chuiZhiXianList, ref shuiPingXianList, ref juXingList, ref pointList, ref textBlockListOut, ref debugStringOut);

            if (kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][0].Count > 0)
            {
                float high = 0, low = 0, range = 0, middle = 0, biLi = jqbTuXingBiLiMinForZhouQi;
                jqbBiliJisForZhouQiZhuTu(labelForTuXing, 0, ref high, ref low, ref range, ref middle, ref biLi, true);
            }
            for (int i = 0; i < count; i++)
            {
                CreateHengXianInCanvansZhouQiTu(labelForTuXing, 4, i);
            }
            JqbCandleChartDraw(labelForTuXing);
            JqbCreateCanvansXiaBiaoMethod(labelForTuXing);
            if (count > 1 && rowStatus[2].Length == 0)
            {
                ZhouQiTuVolDraw(labelForTuXing);
            }
            for (int i = 0; i < count; i++)
            {
                JqbDrawTuXingFormJieKouDllAndMatlab(labelForTuXing, quXianList, chuiZhiXianList, shuiPingXianList, juXingList, pointList, textBlockListOut, debugStringOut, i);
            }
        }

        private static List<T> ZhouQiTuListPerCanvas<T>(int count) where T : new()
        {
            return Enumerable.Range(0, count).Select(i => new T()).ToList();
        }

        /// <summary>
        /// The label's bars in the chart's view, which the period buttons write into
        /// rowDefStatueDictOfListHelp[label][0]: "0" the N-second bars of today's quotes (the
        /// 15-second button, Window1.RestoreAndHelpMenus); then the codes the other buttons write from the hidden string
        /// table: the N-minute, one-minute, day and N-day bars, the multiples through 007's period
        /// conversion. The hidden codes read as empty, so every one of them falls to the first of
        /// them, the N-minute view, the window's default chart (its store jqbHistoryMinute15Dict, which
        /// the quote batch's JqbTuXin15MinuteGengxin patches).
        /// </summary>
        private List<ObrivexHistory> ZhouQiTuBars(int label, string labelForTuXing)
        {
            string view = rowDefStatueDictOfListHelp[labelForTuXing][0];
            List<ObrivexHistory> today, beforToday, bars;
            jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.TryGetValue(label, out today);
            jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.TryGetValue(label, out beforToday);
            today = today ?? new List<ObrivexHistory>();
            beforToday = beforToday ?? new List<ObrivexHistory>();
            if (view == "0")
            {
                jqbHistorySecond15PriceTmpDictHelp[labelForTuXing] = new ObrivexFenZhongDateCreateHelpClass();
                jqbHistorySecond15Dict[labelForTuXing] = new List<ObrivexHistory>();
                List<ObrivexReportForClientDict> reports;
                if (jqbReportForClientDictToday.TryGetValue(label, out reports))
                {
                    ObrivexZhouQiConvertHelp.ObrivexObrivexReportDateToZhouQiDateForClient(reports, labelForTuXing, jqbHistorySecond15PriceTmpDictHelp, jqbHistorySecond15Dict, jqbPeriodForNSecondDict[labelForTuXing]);
                }
                return jqbHistorySecond15Dict[labelForTuXing];
            }
            if (view == Holders.StringTable.GetConstant(79534))
            {
                jqbHistoryMinute15PriceTmpDictHelp[labelForTuXing] = new ObrivexFenZhongDateCreateHelpClass();
                jqbHistoryMinute15Dict[labelForTuXing] = new List<ObrivexHistory>();
                ObrivexZhouQiConvertHelp.ObrivexHistoryMinOneToMulForClient(today, beforToday, labelForTuXing, jqbHistoryMinute15PriceTmpDictHelp, jqbHistoryMinute15Dict, obrivexPeriodforMinuteMulDict[labelForTuXing]);
                return jqbHistoryMinute15Dict[labelForTuXing];
            }
            if (view == Holders.StringTable.GetConstant(26610))
            {
                // The days before first: a bar of a time already taken is left out.
                return beforToday.Concat(today).GroupBy(h => h.mtime).Select(g => g.First()).ToList();
            }
            if (view == Holders.StringTable.GetConstant(2696))
            {
                Dictionary<uint, ObrivexHistory> guPiao;
                Dictionary<uint, ObrivexQiHuoDayClass> qiHuo;
                if (jqbHistoryDayOneDictForGuPiao.TryGetValue(label, out guPiao))
                {
                    return guPiao.Values.OrderBy(h => h.mtime).ToList();
                }
                if (jqbHistoryDayOneDictForQihuo.TryGetValue(label, out qiHuo))
                {
                    return LorvaRia.QiHuoCopier.ObrivexQihuoDayListToHistoryList(qiHuo.Values.OrderBy(h => h.mtime).ToList());
                }
            }
            if (view == Holders.StringTable.GetConstant(80020))
            {
                Dictionary<int, List<ObrivexHistory>> dayMul = new Dictionary<int, List<ObrivexHistory>>();
                JqbHistoryDayOneToMulForClient(label, new Dictionary<int, ObrivexFenZhongDateCreateHelpClass>(), dayMul, obrivexPeriodForDayMulDict[labelForTuXing]);
                if (dayMul.TryGetValue(label, out bars))
                {
                    return bars;
                }
            }
            return new List<ObrivexHistory>();
        }

        /// <summary>
        /// The volume row: a column a shown bar from the canvas's foot, at Window1.ChartCoordinates's volume
        /// coordinate, its scale the canvas's height over the largest volume.
        /// </summary>
        private void ZhouQiTuVolDraw(string labelForTuXing)
        {
            List<ObrivexHistory> shown = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing];
            if (shown.Count == 0)
            {
                return;
            }
            double height = JqbGetCanvasActualHeight(labelForTuXing, 1);
            kDanYuanScanleYHeightDict[labelForTuXing][1] = (float)((height - kShangXiaLiuKong) / Math.Max(shown.Max(h => h.mfVolume), 1f));
            List<ObrivexLinesDataClass> columns = new List<ObrivexLinesDataClass>();
            for (int i = 0; i < shown.Count; i++)
            {
                double x = kDanYuanWidthDict[labelForTuXing] * (i + 0.5);
                columns.Add(new ObrivexLinesDataClass(x, height, x, JqbGetCanvasYZuoBiaoFromPriceForVolKXianTu(labelForTuXing, shown[i].mfVolume, 1)));
            }
            double strokeForRec = 2, strokeForHighLow = 1;
            JqbKXianDanYuanWidthShowJianGeJiS(labelForTuXing, ref strokeForRec, ref strokeForHighLow);
            JqbDrawStreamGeo(labelForTuXing, 1, columns, jqbBrushForZuoBiaoLine, strokeForRec);
        }

        /// <summary>
        /// The curves whose segments JqbCreateQuXianForMoXing (Window1.IndicatorLineData's units) has just computed
        /// for the canvas, each in its model brush. Written from that caller.
        /// </summary>
        private void JqbZhiBiaoQuXianBaoHanQiPaoAdd(string labelForTuXing, int indexOfCanvas)
        {
            List<ObrivexLinesDataObservableCollection> curves = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvas];
            for (int i = 0; i < curves.Count; i++)
            {
                JqbDrawStreamGeo(labelForTuXing, indexOfCanvas, curves[i].ToList(), jqbBrushListForMoxing[i], jqbStrokeThincknessForQuXian);
            }
        }
    }
}
