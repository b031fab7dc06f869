/*
 * Draws the time axis along the bottom of a chart's first canvas. It spaces a set number of tick
 * marks evenly over the visible bars and labels each tick with the time of the bar under it.
 * Spacing, width and bar data come from per-chart dictionaries keyed by the chart label, and times
 * are formatted through ObrivexZhouQiConvertHelp.
 */
using SolbeTix;
using ZendeVo;
using LorvaRia;
using JqbStrtctForTransNew;
using LordaZa.IbLoginSer4;
using LordaZa.Service3ForQiHuo;
using LordaZa.Service3ForZhuanFaSbujectClient;
using Microsoft.Win32;
using ObservableClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Threading;
using AvalonDock;
using System.Windows.Interop;
using System.Linq.Expressions;
using System.Security.Authentication;

namespace LordaZa
{
    public partial class Window1 : CustomWindow,
          PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
          Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
          Service3ForQiHuo.IMySubscriptionService3Callback,
          IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Adds the ticks and labels to canvansList[labelForTuXing][0] without clearing it, so each
        /// call adds another set of elements.
        /// </summary>
        private void JqbCreateCanvansXiaBiaoMethod(string labelForTuXing)
        {
            try
            {
                int rowdefNum = canvansList[labelForTuXing].Count;
                int numXiaBiaoOfFor = 8;
                // Uses 8 ticks, or 3 when this chart shows fewer bars than the KeyFuOne chart.
                if (kShowDanYuanNumDictHelp[labelForTuXing] < kShowDanYuanNumDictHelp[KeyFuOne]) numXiaBiaoOfFor = 3;
                // Bars between ticks, truncated. For example, 100 visible bars and 8 ticks give
                // 12, so tick 3 sits on bar 36. With fewer bars than ticks this is 0, and every
                // tick lands on bar 0.
                int numForPerRow = (int)(kShowDanYuanNumDictHelp[labelForTuXing] / numXiaBiaoOfFor);

                List<uint> lastMTimeUIntList = new List<uint>();
                List<Line> linelist = new List<Line>();
                List<TextBlock> textblockdatetime_List = new List<TextBlock>();
                for (int i = 0; i < numXiaBiaoOfFor; i++)
                {
                    //1.设置坐标系
                    linelist.Add(new Line());

                    linelist[i].Stroke = jqbBrushForZuoBiaoDateTime;
                    // Centres the tick on its bar. Bar 36 gives x = 36.5 × bar width.
                    linelist[i].X1 = (i * numForPerRow + 0.5) * kDanYuanWidthDict[labelForTuXing];
                    // Runs from the canvas bottom up 12 pixels, using ActualHeight, which is 0
                    // until the canvas has been laid out.
                    linelist[i].Y2 = canvansList[labelForTuXing][0].ActualHeight;
                    linelist[i].X2 = linelist[i].X1;
                    linelist[i].Y1 = linelist[i].Y2 - 12;

                    canvansList[labelForTuXing][0].Children.Add(linelist[i]);

                    // Ticks past the end of the shown history get a mark but no label.
                    if ((i * numForPerRow) < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count)
                    {
                        textblockdatetime_List.Add(new TextBlock());
                        uint xLmtimeuint = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i * numForPerRow].mtime;

                        // The bar's own time is shown: the local and interval-panel conversions of
                        // another version (JqbCusFuncClassHelp) exist nowhere.

                        string textForDate = null;
                        var xLUInt32Value = System.Convert.ToUInt32(xLmtimeuint);
                        // The first tick with a given mtime value in this call shows the date. A
                        // tick whose mtime value was already labelled shows only the hour and
                        // minute.
                        if (!lastMTimeUIntList.Contains(xLUInt32Value))
                        {
                            DateTime xL_1mTime = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(xLmtimeuint);
                            textForDate = xL_1mTime.ToString("yy/MM/dd");

                            lastMTimeUIntList.Add(xLUInt32Value);
                        }
                        else
                        {
                            DateTime xL_1mTime = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(xLmtimeuint);
                            textForDate = xL_1mTime.ToString("HH:mm");
                        }

                        textblockdatetime_List.Last().Text = textForDate;
                        textblockdatetime_List.Last().Foreground = jqbBrushForZuoBiaoDateTime;
                        // Places the label 3 pixels right of the tick and 18 pixels above the
                        // canvas bottom.
                        textblockdatetime_List.Last().Margin = new Thickness(linelist[i].X1 + 3, linelist[i].Y2 - 18, 0, 0);

                        canvansList[labelForTuXing][0].Children.Add(textblockdatetime_List.Last());
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure is shown in the status bar instead of being thrown. Ticks added
                // before the failure stay on the canvas.
                statusBarLabelForDongTaiZiXun.Content = ex.Message;
            }

        }



        private void JqbNetDllLoad(string moXingName, int label)
        {
        }

        private void JqbMatlabEngLoad(string moXingName, int label)
        {
        }
    }

}
