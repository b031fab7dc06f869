using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Windows.Media;
using System.Management;
using ClientMethodClass;
using SolbeTix;
using ZendeVo;
using LorvaRia;
using GalleRix;
using RenveNix;
using JqbStrtctForTransNew;
using LordaZa.IbLoginSer4;
using LordaZa.Service3ForQiHuo;
using LordaZa.Service3ForZhuanFaSbujectClient;
using MyLovePingZhongClass;
using ObservableClass;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using Microsoft.Win32;
using MessageBox = System.Windows.MessageBox;
using CTPInterop;
using System.Windows.Forms;
using Application = System.Windows.Application;


namespace LordaZa
{
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {

        /// <summary>
        /// Per chart label: one list of value labels per chart row, in the same row order as
        /// canvansList and the lines-data lists.
        /// </summary>
        public Dictionary<string, List<List<System.Windows.Controls.TextBlock>>> jqbZhiBiaoShowTextBlocksDict = new Dictionary<string, List<List<System.Windows.Controls.TextBlock>>>();
        public Dictionary<string, List<Canvas>> canvansList = new Dictionary<string, List<Canvas>>();


        public Dictionary<string, List<List<ObrivexLinesDataObservableCollection>>> jqbZhiBiaoOrMoXingOfLinesDataDict = new Dictionary<string, List<List<ObrivexLinesDataObservableCollection>>>();    //指标 及 模型画线的历史数据 for kxian 上显示
        /// <summary>
        /// Label colours are taken by label index. Row 0 starts at index 1, so a row needs one
        /// colour per line plus one for its rect value; more than 14 labels in a row throws, and
        /// the exception is logged.
        /// </summary>
        public List<System.Windows.Media.Brush> jqbBrushListForMoxing = new List<System.Windows.Media.Brush>() {
                            System.Windows.Media.Brushes.Red, System.Windows.Media.Brushes.Green,
                            System.Windows.Media.Brushes.Black, System.Windows.Media.Brushes.Blue,
                            System.Windows.Media.Brushes.Gray,
                            System.Windows.Media.Brushes.Brown, System.Windows.Media.Brushes.Silver,
                            System.Windows.Media.Brushes.Crimson, System.Windows.Media.Brushes.LightSkyBlue, System.Windows.Media.Brushes.Teal,
                            System.Windows.Media.Brushes.Plum, System.Windows.Media.Brushes.Chocolate,
                            System.Windows.Media.Brushes.Goldenrod, System.Windows.Media.Brushes.Sienna
                        };
        /// <summary>
        /// Per chart label and row: the candle-style series. Its last point is the "today" value
        /// shown after the line values.
        /// </summary>
        public Dictionary<string, List<ObservableClass.ObrivexLinesDataObservableCollection>> jqbZhiBiaoOrMoXingOfRectsDataDict = new Dictionary<string, List<ObservableClass.ObrivexLinesDataObservableCollection>>();  //指标 及 模型画线的历史数据 for 蜡烛图上显示
        //指标 及 模型值 显示初始化  for k线图
#if OTHER_VERSION
        private void JqbZhiBiaoMoXingValuesShowInit(string labelForTuXing, List<double> marginList) {
            try {
                // Any exception, including a missing key or an index out of range, aborts the
                // remaining rows and is only logged.
                for (int i = 0; i < rowDefStatueDictOfListHelp[labelForTuXing].Count - 1; i++) {
                    double margin = 100.0;
                    if (marginList.Count > i) {
                        margin = 100.0 + marginList[i];
                    }

                    // Row 0 gets an extra 50 of left offset. For example, with marginList[0] = 20
                    // its base is 100 + 20 + 50 = 170.
                    if (i < 1) {
                        margin += 50.0;
                    }
                    int rowIndex = i;
                    string strRowStatus = rowDefStatueDictOfListHelp[labelForTuXing][rowIndex + 1];
                    int start = 0, end = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][rowIndex].Count;
                    // Row 0 label indexes are shifted up by one, so slot 0 of that row's label
                    // list is expected to be filled already; line series k is stored at label
                    // index k + 1. With 3 series, j runs 1..3 and reads series j - 1.
                    if (rowIndex < 1) {
                        start++;
                        end++;
                    }
                    int count = jqbZhiBiaoShowTextBlocksDict[labelForTuXing].Count;
                    for (int j = start; j < end; j++) {
                        // Adding at the end only lands on index j if the row's list already holds
                        // exactly j labels, which is 0 for rows > 0 and 1 for row 0.
                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex].Add(new System.Windows.Controls.TextBlock());
                        //------------------------
                        //获取 历史曲线值 Start
                        double tmpStockPriceValue = 0;
                        if (jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count > 0) {
                            if (rowIndex < 1) {
                                // Initial display uses the newest point of each series.
                                tmpStockPriceValue = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][rowIndex][j - 1].Last().Y1;
                            } else {
                                tmpStockPriceValue = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][rowIndex][j].Last().Y1;
                            }
                        }
                        float fontsizeOfIndex = calcFontsizeOfMoXingValue(labelForTuXing, tmpStockPriceValue, rowIndex);
                        //获取 历史曲线值 End
                        //-------------------------------
                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex][j].Text = System.Convert.ToString(fontsizeOfIndex);
                        if (rowIndex < 1) {
                            jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex][j].Foreground = jqbBrushListForMoxing[j - 1];
                        } else {
                            jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex][j].Foreground = jqbBrushListForMoxing[j];
                        }

                        // Labels sit 40 apart. For example, with base 170, label j = 2 is placed
                        // at x = 250.
                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex][j].Margin = new System.Windows.Thickness(margin + 40 * j, 0, 0, 0);
                        //记录入参数 canvansList
                        canvansList[labelForTuXing][rowIndex].Children.Add(jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex][j]);

                    }

                    // The rect-value label is appended after the line labels, so it is always the
                    // row's last label. Update relies on this by using Last().
                    if (jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][rowIndex].Count > 0) {
                        int todayIndex = jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][rowIndex].Count - 1;
                        //------------------------
                        //获取 历史曲线值 Start
                        double tmpStockPriceValue = 0;
                        float fontsizeOfIndex = 0;
                        if (jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count > 0) {
                            tmpStockPriceValue = jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][rowIndex][todayIndex].Y1;
                            fontsizeOfIndex = calcFontsizeOfMoXingValue(labelForTuXing, tmpStockPriceValue, rowIndex);
                            // When the computed value has magnitude below 1, it is recomputed from
                            // 0, so small values show whatever 0 maps to.
                            if (Math.Abs(fontsizeOfIndex) < 1) {
                                tmpStockPriceValue = 0;
                                fontsizeOfIndex = calcFontsizeOfMoXingValue(labelForTuXing, tmpStockPriceValue, rowIndex);
                            }
                        }
                        //获取 历史曲线值 End
                        //-------------------------------
                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex].Add(new System.Windows.Controls.TextBlock());
                        count = jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex].Count;
                        // Only these three row kinds show the value rounded to 2 decimals; the
                        // others show the float as-is.
                        if (strRowStatus == "三维math图" || strRowStatus == "饼图" || strRowStatus == "折线图") {
                            jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex].Last().Text = System.Convert.ToString((float)Math.Round(fontsizeOfIndex, 2));

                        } else {
                            jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex].Last().Text = System.Convert.ToString(fontsizeOfIndex);
                        }

                        // Colour and position follow the new label's index, count - 1, which
                        // continues the spacing right after the line labels.
                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex].Last().Foreground = jqbBrushListForMoxing[count - 1];
                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex].Last().Margin = new System.Windows.Thickness(margin + 40 * (count - 1), 0, 0, 0);
                        canvansList[labelForTuXing][rowIndex].Children.Add(jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex].Last());

                    }

                }
            } catch (Exception ex) {
                Jqb_Logger.Error(ex.ToString());
            }
        }
#endif

        //指标 及 模型值 显示更新 for k线图
#if OTHER_VERSION
        private void JqbZhiBiaoMoXingValuesUpdate(string labelForTuXing, int indexXBarTmp) {
            try {
                for (int i = 0; i < rowDefStatueDictOfListHelp[labelForTuXing].Count - 1; i++) {
                    int rowIndex = i;
                    string strRowStatus = rowDefStatueDictOfListHelp[labelForTuXing][rowIndex + 1];
                    int start = 0, end = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][rowIndex].Count;
                    if (rowIndex < 1) {
                        start++;
                        end++;
                    }
                    int count = jqbZhiBiaoShowTextBlocksDict[labelForTuXing].Count;
                    for (int j = start; j < end; j++) {
                        //------------------------
                        //获取 历史曲线值 Start
                        double tmpStockPriceValue = 0;
                        if (jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count > 0) {
                            if (rowIndex < 1) {
                                // indexXBarTmp must be valid for every series in the row. A
                                // shorter series throws, and the rest of the update is skipped.
                                tmpStockPriceValue = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][rowIndex][j - 1][indexXBarTmp].Y1;
                            } else {
                                tmpStockPriceValue = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][rowIndex][j][indexXBarTmp].Y1;
                            }
                        }
                        float fontsizeOfIndex = calcFontsizeOfMoXingValue(labelForTuXing, tmpStockPriceValue, rowIndex);
                        //获取 历史曲线值 End
                        //-------------------------------
                        jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex][j].Text = System.Convert.ToString(fontsizeOfIndex);


                    }
                    if (jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][rowIndex].Count > 0) {
                        // Here the "today" label shows the chosen bar, not the last point, so the
                        // rect series must be at least as long as the lines indexed by bar.
                        int todayIndex = indexXBarTmp;
                        //------------------------
                        //获取 历史曲线值 Start
                        double tmpStockPriceValue = 0;
                        float fontsizeOfIndex = 0;
                        if (jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count > 0) {
                            tmpStockPriceValue = jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][rowIndex][todayIndex].Y1;
                            fontsizeOfIndex = calcFontsizeOfMoXingValue(labelForTuXing, tmpStockPriceValue, rowIndex);
                            if (Math.Abs(fontsizeOfIndex) < 1) {
                                tmpStockPriceValue = 0;
                                fontsizeOfIndex = calcFontsizeOfMoXingValue(labelForTuXing, tmpStockPriceValue, rowIndex);
                            }
                        }
                        //获取 历史曲线值 End
                        //-------------------------------
                        if (strRowStatus == "三维math图" || strRowStatus == "饼图" || strRowStatus == "折线图") {
                            // Last() is the rect label only if Init added it. That happens when
                            // this series was non-empty at Init time.
                            jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex].Last().Text = System.Convert.ToString((float)Math.Round(fontsizeOfIndex, 2));
                        } else {
                            jqbZhiBiaoShowTextBlocksDict[labelForTuXing][rowIndex].Last().Text = System.Convert.ToString(fontsizeOfIndex);
                        }
                    }


                }
            } catch (Exception ex) {
                Jqb_Logger.Error(ex.ToString());
            }
        }
#endif
    }
}
